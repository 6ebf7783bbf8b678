using UnityEngine;

public class lvl11 : MonoBehaviour {

	public float Timer;
	private float TimerDown;
	public GameObject vertolet;
	// Use this for initialization
	void Start () {
		TimerDown = Timer;
	}
	
	// Update is called once per frame
	void Update () {
		if(TimerDown>0){
			TimerDown-=Time.deltaTime;
		}
		// A Timer of zero never goes negative, so vertolet never appears.
		if(TimerDown<0){
			vertolet.SetActive(true);
		}
	}
}
