using UnityEngine;

/// <summary>
/// Reload button: refills the current ammo to the maximum and spends one clip, while one is left.
/// </summary>
public class reload : MonoBehaviour {
	public strelba cur;
	public strelba max;
	public strelba oboima;

	void  OnGUI () {
		if (GUI.Button (new Rect (Screen.width - 55, 5, 50, 50),"Reload") && oboima.CurCatrige > 0)
        {
			
		Debug.Log ("123");
		cur.CurAmmoCount =max.MaxAmmoCount;
		oboima.CurCatrige--;
		}
	}
}
