/*
 * Handles a pickup when a Player-tagged collider enters the trigger. It hides renders, adds one to
 * q1.kolvo and shows UItakemetall. After Timer seconds it hides that UI and destroys itself.
 */
using UnityEngine;

public class takemetall : MonoBehaviour {

	public buildmetall q1;

	public GameObject UItakemetall;

	public float Timer;
	
	private float TimerDown;

	public bool go;
	
	public GameObject renders;
	
	// Use this for initialization
	void Start () {
	
		TimerDown = Timer;

	}
	
	// Update is called once per frame
	void Update () {
		
		if (go) {

			if (TimerDown > 0) {
				
				TimerDown -= Time.deltaTime;
				
			}
			
			if (TimerDown < 0){
				
				TimerDown = 0;
				
			}
			
			if (TimerDown == 0) {
				
				TimerDown = Timer;

				UItakemetall.SetActive(false);

				Destroy (gameObject);
				
				go = false;
			
			}

		}
			
	}
	
	void OnTriggerEnter(Collider myCollider)
	{
		
		if (myCollider.gameObject.tag == "Player") {
			
			renders.SetActive(false);
			
			// go guards the count, so re-entering during the countdown does not add a second unit.
			if (!go) {
				
				q1.kolvo++;
				
			}
			
			UItakemetall.SetActive(true);
			
			go = true;

		}
		
	}
	
}
