using UnityEngine;

/// <summary>
/// After Timer seconds, hides Objj and disables the DebugLvl9 component on gamObject.
/// </summary>
public class DebugLvl9 : MonoBehaviour {
    public float Timer;

    private float TimerDown;
    public GameObject Objj;
    public GameObject gamObject;
    // Use this for initialization
    void Start () {
        TimerDown = Timer;
    }
	
	// Update is called once per frame
	void Update () {
        if (TimerDown > 0)
            TimerDown -= Time.deltaTime;

        if (TimerDown < 0) { TimerDown = 0; }

        // Once disabled, Update stops, so this runs once when gamObject is this object.
        if (TimerDown == 0) { Objj.SetActive(false); gamObject.GetComponent<DebugLvl9>().enabled = false; }
	}
}
