using UnityEngine;

/// <summary>
/// Activates loads after Timer seconds and keeps it active.
/// </summary>
public class readyloading : MonoBehaviour {
    public float Timer;
    private float TimerDown;
    public GameObject loads;

	// Use this for initialization
	void Start () {
        TimerDown = Timer;
	}

    // Update is called once per frame
    void Update()
    {
        if (TimerDown > 0)
            TimerDown -= Time.deltaTime;

        if (TimerDown < 0) { TimerDown = 0; }
        // The clamp to 0 makes this exact comparison reliable, and it stays true on every later
        // frame.
        if (TimerDown==0) {
            loads.SetActive(true);
        }
    }
}
