/*
 * Shows an M4 or ammo pickup message for Timer seconds, driven by two int flags that are handled
 * when equal to 1. Both flags share one countdown. At zero the text is cleared, the timer is
 * refilled and the flag goes back to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class guipodobr : MonoBehaviour {
	
	public int guim4;
	public int guiammo;
    public float Timer;
    private float TimerDown;

    Text text;
    public bool eng = false;

    void Awake()
    {
        text = GetComponent<Text>();

    }	

    void Start()
    {
        TimerDown = Timer;
    }


    // Update is called once per frame
    void Update()
    {
        // Only a value of exactly 1 advances the timer; podborm sets guim4 to 1.
        if (guim4 == 1 || guiammo == 1)
        {
            if (TimerDown > 0)
                TimerDown -= Time.deltaTime;

            if (TimerDown < 0) { TimerDown = 0; }
        }
        if (guim4 == 1)
        {
            if (!eng)
                text.text = "подобрано  M4";
            else
                text.text = "picked up M4";

            if (TimerDown == 0) { text.text = ""; TimerDown = Timer; guim4 = 0; }
        }
        // If both flags are 1, the ammo text overwrites the M4 text. At zero only guim4 is
        // cleared, because its block refills TimerDown first.
        if (guiammo == 1)
        {
            if (!eng)
                text.text = "подобраны патроны";
            else
                text.text = "picked up cartridges";
            if (TimerDown==0) { text.text = ""; TimerDown = Timer; guiammo = 0; }
        }
    }
}
