/*
 * Draws a health bar for a zombieboss target, 650 pixels wide at full health. The width is CurHp /
 * MaxHp times 650: for example, 150 of 300 gives 325 pixels. The ratio has no lower clamp.
 */
using UnityEngine;
using System;

public class PlayerBarDisplay : MonoBehaviour {
	
	public GUISkin mySkin;
	
	public zombieboss Char;
	
	public bool Visible = true;
	
	void Start () {
		
	}
	
	void OnGUI()
	{
		
		if (Visible) {
			
			 GUI.skin = mySkin;
 
 
            float maxHealth = Char.MaxHp;
 
            float health = Char.CurHp;

			float healthThing = health / maxHealth;

            GUI.Box(new Rect(Screen.width / 2 - 350, 46, 650 * healthThing, 40), " ", GUI.skin.GetStyle("HealthBar"));
            
        }
	
	}

	void Update () {
		
		
	
	
	}
	
}
