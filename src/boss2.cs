/*
 * Blinks cubik on a fixed period: every Timer seconds the object switches between shown and
 * hidden, and flag remembers which state comes next.
 */
using UnityEngine;

public class boss2: MonoBehaviour {
    public float Timer;

    private float TimerDown;
    public GameObject cubik;
    public GameObject scriptt;
    public int flag;
    // Use this for initialization
    void Start () {
        TimerDown = Timer;
    }
	
	// Update is called once per frame
	void Update () {
        if (TimerDown > 0)
            TimerDown -= Time.deltaTime;

        if (TimerDown < 0) { TimerDown = 0; }



        if (TimerDown == 0) {
            // A flag of 1 shows the object and sets flag to 0. Any other value hides it and sets
            // flag to 1, so the first switch depends on the starting flag.
            if (flag == 1)
            {
                cubik.SetActive(true);
                flag = 0;
                TimerDown = Timer;

            }
            else
            {
                cubik.SetActive(false);
                flag =1;
                TimerDown = Timer;
            }
        }

    }
}
