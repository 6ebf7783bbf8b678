using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Meant to show a headshot marker briefly, but hides its own object on the first active frame.
/// </summary>
public class headshottimer : MonoBehaviour {
    public float Timer;
    private float TimerDown;

   
    void Start()
    {
        TimerDown = Timer;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.activeInHierarchy == true) 
        {
            if (TimerDown > 0)
                TimerDown -= Time.deltaTime;

            if (TimerDown < 0) { TimerDown = 0; }
            // Runs every active frame without waiting for the timer to reach 0.
            gameObject.SetActive(false); TimerDown = Timer;
           
        }
        
    }
}
