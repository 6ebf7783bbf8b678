/*
 * Pulses tik: the object is hidden on every frame and shown for a single frame every Timer
 * seconds.
 */
using UnityEngine;

public class explosive : MonoBehaviour {
	
	public float Timer;
	private float TimerDown;
	public GameObject tik;

	void Start() {
		TimerDown = Timer;
	}
	
	void Update() {
		if (TimerDown > 0)
			TimerDown -= Time.deltaTime;		
		// Hiding it first on each frame undoes the previous frame's activation.
		tik.SetActive (false);
		if (TimerDown < 0) {
			TimerDown = 0;
		
		}
		if (TimerDown == 0) {
			tik.SetActive (true);
			TimerDown = Timer;		
		}
	}
}
