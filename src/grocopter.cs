/*
 * While go is set, each frame shows only camera2, hides the player, the other cameras and the
 * canvas, and sets the animator's one flag.
 */
using UnityEngine;

public class grocopter : MonoBehaviour {

	public Animator anim;
	public bool go;
	public GameObject camera1;
	public GameObject camera2;
	public GameObject playerl;
	public GameObject camera3;
	public GameObject canvas;
	public bool prizemlil;
	public GameObject triger;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (go) {
			camera1.SetActive(false);
			playerl.SetActive(false);
			camera2.SetActive(true);
			camera3.SetActive(false);
			canvas.SetActive(false);
			anim.SetBool ("one", true);
		}
		// prizemlil latches go on, so the switch above runs from the next frame.
		if (prizemlil) {
			go=true;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		// A Respawn-tagged collider activates triger.
		if (other.gameObject.tag == "Respawn") {
			triger.SetActive(true);
		}
	}
}
