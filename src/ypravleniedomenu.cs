/*
 * Applies the control scheme chosen in a start menu. It sets DVdj on all four weapons, sets
 * quality level 1, switches the player's lookat component and enables canvas2. It then destroys
 * its own object, so the choice is made once.
 */
using UnityEngine;

public class ypravleniedomenu : MonoBehaviour {

	public nach djoystickk;
	public m4s q1;
	public pistols q2;
	public shotguns q3;
	public snipers q4;
	public GameObject playeeer;
	public GameObject canvas2;

	public void onedj()
	{
		q1.DVdj = false;
		q2.DVdj = false;
		q3.DVdj = false;
		q4.DVdj = false;
		UnityEngine.QualitySettings.SetQualityLevel(1, true);
		playeeer.GetComponent<lookat>().enabled = true;
		canvas2.SetActive(true);
		Destroy(gameObject);
	}

	public void twodj()
	{
		q1.DVdj = true;
		q2.DVdj = true;
		q3.DVdj = true;
		q4.DVdj = true;
		UnityEngine.QualitySettings.SetQualityLevel(1, true);
		playeeer.GetComponent<lookat>().enabled = false;
		djoystickk.ypravlenietwo = true;
		canvas2.SetActive(true);
		Destroy(gameObject);
	}
}
