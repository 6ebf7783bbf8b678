/*
 * Runs a leave-the-zone countdown for a boss area. While the player stays inside the trigger and
 * an object named Cylinder exists, TimerDown ticks toward zero and the label shows the rounded
 * seconds in Russian or English. At zero the player loses 80 health and the timer is refilled from
 * Timer. Leaving the trigger resets the timer and hides the label.
 */
using UnityEngine;

public class boss : MonoBehaviour {
	public PlayerStats hp;
    public float Timer;
    private float TimerDown;
    public bool exit;
    public float result;
    public GameObject textt;
    UnityEngine.UI.Text tex;
    public bool enggg = false;

	void Awake (){
        if (Application.systemLanguage == SystemLanguage.Russian | Application.systemLanguage == SystemLanguage.Belarusian)
        {
            enggg = false;
        }

        // The two checks are complementary, so enggg ends up true for every system language except
        // Russian and Belarusian.
        if (!(Application.systemLanguage == SystemLanguage.Russian | Application.systemLanguage == SystemLanguage.Belarusian))
        {
            enggg = true;
        }
		tex = textt.GetComponent<UnityEngine.UI.Text> ();
	}	
	
	// Use this for initialization
	void Start () {
        TimerDown = Timer;
	}

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("Cylinder") & exit)
        {
            if (!enggg)
                tex.text = "Необходимо покинуть эту территорию " + result + " сек ";
            else
                tex.text = "You must leave this territory " + result;
        }
        else { textt.SetActive(false); }
       
        // This check runs before the tick below, so the damage lands on the frame after TimerDown
        // reaches zero. Clearing exit stops the countdown until the player enters again.
        if (TimerDown == 0)
        {
            exit = false;
            hp.CurHealth -= 80;
            TimerDown = Timer;
          
        }
        // Rounded to whole seconds for the label, so 4.6 shows as 5.
        result = (float)System.Math.Round(TimerDown, 0);
    
        if (exit==true && GameObject.Find("Cylinder"))
        {
            if (TimerDown > 0)
                TimerDown -= Time.deltaTime;

            if (TimerDown < 0) { TimerDown = 0; }
        }
      

       
    }
  
    void OnTriggerEnter(Collider myCollider)
    {
        textt.SetActive(true);
        if (myCollider.gameObject.tag == "Player")
        {
            exit = true;
           

        }}

      
        /// <summary>
        /// The player leaving resets the timer to its full length, so going back in starts the count
        /// from the beginning.
        /// </summary>
        void OnTriggerExit(Collider myCollider)
        {
            if (myCollider.gameObject.tag != "Player") return;
            TimerDown = Timer;

            exit = false;
            textt.SetActive(false);
        }
    }
