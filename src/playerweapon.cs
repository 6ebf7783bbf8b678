/*
 * Manages the player's weapons. The children of this transform are the weapons, and each of the
 * four public selectors shows one of them by index while switching between the normal and sniper
 * cameras. Start selects the pistol and registers four 100-pixel squares at the bottom right in
 * classs.GUIRects, so presses there can be recognised as weapon buttons. Update reveals owned
 * weapons from their int flags.
 */
using UnityEngine;

public class playerweapon : MonoBehaviour {
    public int imka;
    public int drobov;
    public int sniperka;
    public GameObject drob;
    public GameObject m44;
    public GameObject Sniperka;
    public GameObject drob1;
    public GameObject m441;
    public GameObject Sniperka1;
    public GameObject snipercamera;
    public GameObject cameraa;
	Rect[] rectWeapon = new Rect[4];
    
	void Start () {
		
		SelectWeapon (0);

		

		
		// Slot 0 is the rightmost square. On an 800-wide screen, slot 3 spans x 400 to 500, and y
		// Screen.height-100 with height 100 covers the bottom 100 pixels.
		rectWeapon[0]=new Rect(Screen.width-100, Screen.height-100, 100, 100);
		rectWeapon[1]=new Rect(Screen.width-200, Screen.height-100, 100, 100);
		rectWeapon[2]=new Rect(Screen.width-300, Screen.height-100, 100, 100);
		rectWeapon[3]=new Rect(Screen.width-400, Screen.height-100, 100, 100);

		
		foreach (Rect rct in rectWeapon) {
			classs.GUIRects.Add(rct);
		}
	}
	
	void Update () {
        // The pickups set each flag to 1, so a weapon stays once picked up.
        if (imka == 1) 
        {m441.SetActive(true); m44.SetActive(true);}
        if (drobov == 1)
        { drob1.SetActive(true); drob.SetActive(true);}

        if (sniperka == 1)
        { Sniperka1.SetActive(true); Sniperka.SetActive(true); }



	}
	/// <summary>
	/// Indexes follow child order and match the selectors: 0 pistol, 1 shotgun, 2 M4, 3 sniper. An
	/// index past the last child hides every weapon.
	/// </summary>
	void SelectWeapon (int index){
		for (int i = 0; i < transform.childCount; i++) {
			if(i == index)
				transform.GetChild(i).gameObject.SetActive(true);
			else
				transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	public void Pistol(){
		cameraa.SetActive (true);
		snipercamera.SetActive(false);
		SelectWeapon(0);
	}

	public void Shotgun(){
		cameraa.SetActive (true);
		snipercamera.SetActive(false);
		SelectWeapon(1);
	}

    public void M4(){
		cameraa.SetActive (true);
		snipercamera.SetActive(false);
		SelectWeapon(2);
	}
	
	public void Sniper(){
		cameraa.SetActive (false);
		snipercamera.SetActive(true);
        SelectWeapon(3);
	}
}
