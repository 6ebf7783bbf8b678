/*
 * Shows a pickup message for Timer seconds for the shotgun, the sniper rifle or the first aid kit,
 * picked by which of three int flags equals 1. All three flags share one countdown. When it
 * reaches zero, the message is cleared, the timer is refilled and the flag being handled goes back
 * to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class guipodbor2 : MonoBehaviour {
	
	public int guidrob;
	public int guisniper;
	public int guihp;
    public float Timer;
    private float TimerDown;

    Text text;
    /// <summary>
    /// When true, the English strings are used; this class never changes it.
    /// </summary>
    public bool eng = false;
    
    void Awake (){
		text = GetComponent<Text> ();
		
	}	

    void Start()
    {
        TimerDown = Timer;
    }


    // Update is called once per frame
    void Update()
    {
        // Counts down only while a flag equals exactly 1; the pickups set it to 1.
        if (guidrob == 1 || guihp == 1 || guisniper == 1)
        {
            if (TimerDown > 0)
                TimerDown -= Time.deltaTime;

            if (TimerDown < 0) { TimerDown = 0; }
        }
        // The checks run in the order sniper, shotgun, aid kit, so when several flags are 1 the
        // last one writes the text. At zero only the first matching flag is cleared, because its
        // block refills TimerDown.
        if (guisniper == 1)
        {
            if (!eng)
                text.text = "подобрана снайперская винтовка";
            else
                text.text = "picked up sniper rifle";

            if (TimerDown == 0) { text.text = ""; TimerDown = Timer; guisniper = 0; }
        }
        if (guidrob == 1)
        {
            if (!eng)
                text.text = "подобран дробовик";
            else
                text.text = "picked up shotgun";
            if (TimerDown == 0) { text.text = ""; TimerDown = Timer; guidrob = 0; }
        }
        if (guihp == 1)
        {
            if (!eng) 
                text.text = "подобрана аптечка";
            else
                text.text = "picked up a first aid kit";

            if (TimerDown == 0) { text.text = ""; TimerDown = Timer; guihp = 0; }
        }

    }
}
