using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows a headshot marker for Timer seconds, then hides its own object.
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
            if (TimerDown == 0) { gameObject.SetActive(false); TimerDown = Timer; }
           
        }
        
    }
}
