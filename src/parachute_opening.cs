/*
 * Sets the closing animation's speed at start. On any collision it crossfades the parachute into
 * that clip, and when isOne is true it also swaps from camera1 to camera2 and enables the player's
 * controller.
 */
using UnityEngine;

public class parachute_opening : MonoBehaviour {
	public GameObject parachute;
	public float parachuteEffect;
	public float heightt;
	public bool deployed;
	public AnimationClip parachute_close;
	public float a_parachute_close = 1f;
    public GameObject camera1;
    public GameObject camera2;
    public GameObject players;
    public bool isOne = false;

	void Start()
    {
		parachute.GetComponent<Animation>()[parachute_close.name].speed = a_parachute_close;   
	}

	void OnCollisionEnter()
    {
        if (isOne)
        {
            camera1.SetActive(false);
            camera2.SetActive(true);
            players.GetComponent<Controller3DExample>().enabled = true;
        }
		// CrossFade blends from the current clip instead of cutting straight to the closing one.
		parachute.GetComponent<Animation>().CrossFade(parachute_close.name);

	}
}
