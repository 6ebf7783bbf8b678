using UnityEngine;

/// <summary>
/// This runs every frame, so flipping onedj at runtime switches the layout on the next frame.
/// Exactly one of each weapons and UI pair stays active.
/// </summary>
public class settingsDj : MonoBehaviour 
{

	public bool onedj;

	public GameObject weapons1;

	public GameObject twodj;
	public GameObject weapons2;
	public GameObject ui1;
	public GameObject ui2;
	public GameObject playerq;

	void Update () 
	{
		if (onedj == true) 
		{
			// Only the one-stick layout enables lookat on the player. The two-stick layout
			// disables it.
			playerq.GetComponent<lookat> ().enabled = true;
			twodj.SetActive (false);
			weapons1.SetActive (true);
			weapons2.SetActive (false);
			ui1.SetActive (true);
			ui2.SetActive (false);

		} else 
		{
			playerq.GetComponent<lookat> ().enabled = false;
			twodj.SetActive (true);
			weapons1.SetActive (false);
			weapons2.SetActive (true);
			ui1.SetActive (false);
			ui2.SetActive (true);

		}
	}
}
