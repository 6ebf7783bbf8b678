/*
 * Drives wave progression. Other scripts add to exp, and when exp equals the current lvlup target
 * the wave counts as cleared (proiden = 1). The clear block for the current lvll runs once, shows
 * that level's drop objects and sets the next target. While the wave is cleared, a 45-second timer
 * counts down. At zero the scene objects reset, the object named "lvl" plus the level number is
 * destroyed, lvll rises by one and exp restarts at 0. Each frame also pushes the remaining count
 * or the rounded timer into the UI signal components.
 */
using UnityEngine;

public class lvl : MonoBehaviour {

	public int exp = 0;

	/// <summary>
	/// Seconds between clearing a wave and starting the next; TimerDown is reset to this value.
	/// </summary>
	private float Timer = 45;
	private float TimerDown;

	public int proiden;
	
	/// <summary>
	/// lvlup minus exp, recomputed every frame.
	/// </summary>
	private int ostalos = 0;
	
	public int lvll;

	/// <summary>
	/// Counts how many clear blocks have run. Each block needs flag == lvll - 1 and then increments
	/// it, so it does not repeat while exp stays at lvlup.
	/// </summary>
	public int flag = 0;

	/// <summary>
	/// Kills needed for the current wave. It starts at 15, and each clear block replaces it with
	/// the next target, for example 28 after level 1.
	/// </summary>
	private int lvlup = 15;

	/// <summary>
	/// TimerDown rounded to whole seconds for display.
	/// </summary>
	private float result;

	public GameObject lvl2;

	public GameObject lvl3;

	public GameObject lvl4;
	
	public GameObject lvl5;
	
	public GameObject lvl6;
	
	public GameObject lvl7;
	
	public GameObject lvl8;
	
	public GameObject lvl9;
	
	public GameObject lvl10;
	
	public GameObject lvl1;
	
	public GameObject On;
	
	public GameObject BombaOn;
	
	public GameObject BombaOff;
	
	public offon gg;
	
	public UIsignal sig2;
	
	public GameObject countkill;
	
	public Uisignal2 sig3;
	
	public Uisignal2 sig4;
	
	public GameObject top;
	
	public GameObject down;
	
	public GameObject right;

	public GameObject lvl1drop;

	public GameObject lvl2drop;
	
	public GameObject lvl3drop;
	
	public GameObject lvl4drop;
	
	public GameObject lvl5drop;
	
	public GameObject lvl6drop;
	
	public GameObject lvl7drop;
	
	public GameObject lvl8drop;
	
	public GameObject lvl9drop;
	
	public GameObject lvl10drop;
	
	public GameObject headshotw;
	
	public GameObject playert;
	
	public GameObject UIlvl;

	public GameObject UIturrel;
	
	public GameObject ATaka;
	
	public GameObject zachita;
	
	public GameObject camera1;
	
	public GameObject camera2;
	
	public GameObject players;
	
	public bool got;
	
	public bool poexali;
	
	public GameObject sirena;

	// Use this for initialization
	void Start () {
	
		TimerDown = Timer;
		
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Cleared state: hides the siren and attack UI, shows the defence UI (and the turret UI
		// when got is set), and sends the level number and countdown to sig3 and sig4.
		if (proiden == 1) {
			
			sirena.SetActive(false);
			
			ATaka.SetActive(false);
			
			zachita.SetActive(true);
			
			if (got){
				
				UIturrel.SetActive(true);
				
			}
			
			if (lvll != 5 || lvll == 9) {
				gg.proid = 1;
			}
			
			sig3.signal3 = lvll;
			
			sig4.signal4 = result;
			
		}
		
		else if (proiden == 0) {
			
			// Active wave: attack UI on, defence and turret UI off.
			ATaka.SetActive(true);
			
			zachita.SetActive(false);
			
			UIturrel.SetActive(false);
			
			// Both branches set gg.proid to 0. On levels 5 and 9 the else branch also enables a
			// health bar on playert: PlayerBarDisplay for 5, PlayerBarBoss2 for 9.
			if (lvll != 5 && lvll != 9) {
				gg.proid = 0;
			}
			
			else {
				gg.proid = 0;
				
				if (lvll == 5) {
					
					playert.GetComponent<PlayerBarDisplay>().enabled = true;
					
				}
				
				if (lvll == 9) {
					
					playert.GetComponent<PlayerBarBoss2>().enabled = true;
					
				}
				
			}
			
			sig2.signal2 = ostalos;
			
		}
		
		// Activates the current level's object every frame. This chain does not deactivate earlier
		// level objects.
		if (lvll == 1) {
			
			lvl1.SetActive(true);
			
		}

		if (lvll == 2) {
			
			lvl2.SetActive(true);
			
		}
		
		if (lvll == 3) {
			
			lvl3.SetActive(true);
			
		}
		
		if (lvll == 4) {
			
			lvl4.SetActive(true);
			
		}
		
		if (lvll == 5) {
			
			lvl5.SetActive(true);
			
		}
		
		if (lvll == 6) {
			
			lvl6.SetActive(true);
			
		}
		
		if (lvll == 7) {
			
			lvl7.SetActive(true);
			
		}
		
		if (lvll == 8) {
			
			lvl8.SetActive(true);
			
		}
		
		if (lvll == 9) {
			
			lvl9.SetActive(true);
			
		}
		
		if (lvll == 10) {
			
			lvl10.SetActive(true);
			
		}

		// Computed before the exp check, so with exp 10 and lvlup 15 the UI shows 5.
		ostalos = lvlup - exp;

		// System.Math.Round with no mode rounds halves to even, so 44.5 becomes 44.
		result = (float)System.Math.Round(TimerDown, 0);

		// While exp equals lvlup, proiden is set to 1 every frame.
		if (exp == lvlup){

			proiden = 1;
			

			// Level 1 also switches from camera2 to camera1 and disables the player's
			// Controller3DExample. The & here evaluates both sides but gives the same result as
			// &&.
			if (lvll == 1 & flag == 0) {
				
				camera1.SetActive(true);
				
				camera2.SetActive(false);
				
				players.GetComponent<Controller3DExample>().enabled = false;

				headshotw.SetActive(false);

				lvl1drop.SetActive(true);


				top.SetActive(true);
				
				On.SetActive(false);
				
				BombaOff.SetActive(true);
				
				BombaOn.SetActive(false);
				
				lvlup = 28;

				flag = flag + 1;

			}

			if (lvll == 2 & flag == 1) {
				
				headshotw.SetActive(false);

				lvl2drop.SetActive(true);

				top.SetActive(true);
				
				On.SetActive(false);
				
				BombaOff.SetActive(true);
				
				BombaOn.SetActive(false);
				
				lvlup = 27;

				flag = flag + 1;

			}

			if (lvll == 3 & flag == 2) {
				
				headshotw.SetActive(false);

				lvl3drop.SetActive(true);

				top.SetActive(true);
				
				On.SetActive(false);
				
				BombaOff.SetActive(true);
				
				BombaOn.SetActive(false);
				
				gg.proid = 1;

				lvlup = 36;

				flag = flag + 1;
			}
			
			if (lvll == 4 & flag == 3) {
				
				headshotw.SetActive(false);

				lvl4drop.SetActive(true);

				top.SetActive(true);
				
				BombaOn.SetActive(false);
				
				On.SetActive(false);
				
				BombaOff.SetActive(true);
				
				gg.proid = 1;

				// Levels 4 and 8 set a target of 1, so a single kill clears levels 5 and 9.
				lvlup = 1;

				flag = flag + 1;
				
			}
			
			if (lvll == 5 & flag == 4) {

				lvl5drop.SetActive(true);
				
				gg.proid = 1;
				
				headshotw.SetActive(false);
				
				BombaOn.SetActive(false);
				
				On.SetActive(false);
				
				BombaOff.SetActive(true);

				top.SetActive(true);

				lvlup = 36;

				flag = flag + 1;
				
			}
			
			if (lvll == 6 & flag == 5) {

				lvl6drop.SetActive(true);
				
				headshotw.SetActive(false);
				
				On.SetActive(false);
				
				BombaOn.SetActive(false);
				
				BombaOff.SetActive(true);
				
				gg.proid = 1;

				down.SetActive(true);

				top.SetActive(true);

				lvlup = 80;

				flag = flag + 1;
				
			}
			
			if (lvll == 7 & flag == 6) {

				lvl7drop.SetActive(true);
				
				headshotw.SetActive(false);
				
				On.SetActive(false);
				
				BombaOn.SetActive(false);
				
				BombaOff.SetActive(true);
				
				gg.proid = 1;

				down.SetActive(true);

				top.SetActive(true);

				lvlup = 72;

				flag = flag + 1;
				
			}
			
			if (lvll == 8 & flag == 7) {

				lvl8drop.SetActive(true);
				
				headshotw.SetActive(false);
				
				On.SetActive(false);
				
				BombaOn.SetActive(false);
				
				BombaOff.SetActive(true);
				
				
				top.SetActive(true);
				

				lvlup = 1;
				
				gg.proid = 1;

				flag = flag + 1;
				
			}
			
			if (lvll == 9 & flag == 8) {

				lvl9drop.SetActive(true);
				
				headshotw.SetActive(false);
				
				On.SetActive(false);
				
				BombaOn.SetActive(false);
				
				BombaOff.SetActive(true);
				
				top.SetActive(true);

				down.SetActive(true);

				right.SetActive(true);

				lvlup = 135;

				gg.proid = 1;

				flag = flag + 1;
				
			}
			
			// Level 10's block sets no new target, and the countdown below skips level 10.
			// TimerDown therefore does not reach 0 there, and the level does not advance.
			if (lvll == 10 & flag == 9) {

				lvl10drop.SetActive(true);
				
				headshotw.SetActive(false);
				
				On.SetActive(false);
				
				BombaOn.SetActive(false);
				
				BombaOff.SetActive(true);
				
				gg.proid = 1;

				flag = flag + 1;
				
			}

		}
		
		// The countdown runs only in the cleared state and not on level 10. It clamps at exactly 0
		// so that the equality test below can match.
		if (proiden == 1 && lvll != 10) {
			
			if (TimerDown > 0) {
				
				TimerDown -= Time.deltaTime;
				
			}
			
			if (TimerDown < 0){
				
				TimerDown = 0;
				
			}
			
		}
		
		// Level change: hides UIlvl after levels 5 and 9, disables PlayerBarBoss2, and puts the
		// bomb and direction objects back in their active-wave state. It then resets the timer,
		// proiden and exp.
		if (TimerDown == 0) {
			
			if (lvll == 5 || lvll == 9) {

				UIlvl.SetActive(false);

			}
			playert.GetComponent<PlayerBarBoss2>().enabled = false;
			
			top.SetActive(false);
			
			down.SetActive(false);
			
			right.SetActive(false);
			
			BombaOn.SetActive(true);
			
			BombaOff.SetActive(false);
			
			TimerDown = Timer;

			proiden = 0;

			// GameObject.Find matches by name among active objects; the name uses the level number
			// before the increment below.
			Destroy (GameObject.Find("lvl" + lvll));

			lvll = lvll + 1;

			exp = 0;
			
		}

	}
}
