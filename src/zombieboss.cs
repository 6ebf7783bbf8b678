/*
 * Tracks the boss zombie's health. Each trigger hit by a tagged shell subtracts a fixed amount: 10
 * for pistol, 3 for M4, 5 for shotgun and 20 for sniper. Below 100 health the smoke appears. At
 * zero or less the bar, UI and model are hidden, the kill marker is shown, and objj is destroyed
 * after Timer seconds.
 */
using UnityEngine;


public class zombieboss : MonoBehaviour {

    public float MaxHp, CurHp;
    public GameObject Bars;
    public GameObject UIoff;
    public GameObject smoke;
    public GameObject render;
    public GameObject objj;
    public lvl exp;
    public GameObject killzombie;
    public float Timer;
    private float TimerDown;

    // Use this for initialization
    void Start () {
        TimerDown = Timer;
	}
    void OnTriggerEnter(Collider myCollider)
    {

        if (myCollider.gameObject.tag == "ShellPistol")
        {
            // The tag checks are independent. Starting from 100 health, it takes 10 pistol hits or
            // 34 M4 hits, since 33 hits leave 1.
            CurHp = CurHp - 10;
        }
        if (myCollider.gameObject.tag == "ShellM4")
        {
            CurHp = CurHp - 3;
        }

        if (myCollider.gameObject.tag == "ShellShotgun")
        {
            CurHp = CurHp - 5;
        }
        if (myCollider.gameObject.tag == "ShellSniper")
        {
            CurHp = CurHp - 20;
		}
    }
    // Update is called once per frame
    void Update () {
          if (CurHp <= 0)
        {
            
            Bars.GetComponent<PlayerBarDisplay>().enabled = false;
			UIoff.SetActive(false);
			render.SetActive(false);
            killzombie.SetActive(true);
			// Counted once, on the first frame of death, before the countdown below starts.
			if (TimerDown == Timer)
				exp.exp++;
			if (TimerDown > 0)
				TimerDown -= Time.deltaTime;
			
			if (TimerDown < 0) { TimerDown = 0; }
			if (TimerDown == 0) {
				Destroy (objj);
			}
		}
		// This runs whether or not the boss is dead, so the smoke stays on once health drops under
		// 100.
		if (CurHp<100) {
			smoke.SetActive (true);		
		}
	}
}
