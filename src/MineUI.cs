using UnityEngine;

public class MineUI : MonoBehaviour {

	public GameObject mineq;
	public int UImina;
	private float TimerDown;
	private float Timer=4f;
	// Use this for initialization
	void Start () {
		TimerDown = Timer;
	}
	
	// Update is called once per frame
	void Update () {
		// Shows the notice for 4 seconds after UImina is set to 1, then resets the timer and hides
		// it.
		if (UImina == 1) {
			if(TimerDown>0){
				TimerDown-=Time.deltaTime;
			}
			if(TimerDown<0){
				TimerDown=0;
			}
			mineq.SetActive(true);
			if(TimerDown==0){
				TimerDown=Timer;
				UImina=0;
			}
		} else if (UImina == 0) {
			mineq.SetActive(false);
		}
	}
}
