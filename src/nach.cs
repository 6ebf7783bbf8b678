/*
 * Runs a one-shot start timer. After Timer seconds it destroys top and down and shows the HP,
 * quest and joystick canvases.
 */
using UnityEngine;

public class nach : MonoBehaviour {

	public GameObject top;
	public GameObject down;
	public float Timer;
	private float TimerDown;
	public GameObject canvasHp;
	public GameObject canvasdjoyst;
	public GameObject canvasKvest;
	public bool ypravlenietwo;
	public GameObject djtwo;
	public GameObject playerr;
	public GameObject canvas2;
	public GameObject canvas1;
	// Use this for initialization
	void Start () {
		TimerDown = Timer;
	}
	
	// Update is called once per frame
	void Update () {
		if(TimerDown>0){
			TimerDown-=Time.deltaTime;
		}
		if (TimerDown < 0) {
			TimerDown=0;
		}
		if (TimerDown == 0) {
			// With ypravlenietwo set, it also enables the player's Controller3DExamplqe, shows
			// djtwo and canvas2, and hides canvas1.
			if(ypravlenietwo){
				playerr.GetComponent<Controller3DExamplqe>().enabled=true;
				djtwo.SetActive(true);
				canvas2.SetActive(true);
				canvas1.SetActive(false);
			}
			Destroy(top);
			Destroy(down);
			canvasHp.SetActive(true);
			canvasKvest.SetActive(true);
			canvasdjoyst.SetActive(true);
			// Disabling stops Update, so this block runs only once.
			enabled=false;
		}
	}
}
