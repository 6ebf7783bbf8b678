/*
 * Draws a horizontal health bar for the Char target on every GUI pass. Its width is 650 pixels
 * times CurHp / MaxHp, with the ratio clamped at zero so the width never goes negative.
 */
using UnityEngine;
using System;

public class PlayerBarBoss2 : MonoBehaviour {
	
	public GUISkin mySkin;
	
	public AIIBoss9 Char;
	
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
			
			if (healthThing <= 0){
				
				healthThing = 0;
				
			}

            GUI.Box(new Rect(Screen.width / 2 - 350, 46, 650 * healthThing, 40), " ", GUI.skin.GetStyle("HealthBar"));
            
        }

    }
	
	void Update () {
		
		
		
	}
	
}
