/*
 * Every Timer seconds the light's intensity drops by dor. Once it reads exactly zero, canvOn is
 * shown and soundobj is hidden.
 */
using UnityEngine;

public class lightt : MonoBehaviour {

	public Light lt;
	public float dor;
	public GameObject canvOn;
	public GameObject soundobj;
	public float Timer;
	private float TimerDown;
	// Use this for initialization
	void Start () {
		TimerDown = Timer;
		lt = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
		if (TimerDown > 0)
		{
			TimerDown -= Time.deltaTime;
		}
		else if (TimerDown < 0)
		{
			// An overshoot below zero is clamped on the next frame, so each drop comes one frame
			// late.
			TimerDown = 0;
		}
		if (TimerDown == 0)
		{
			lt.intensity -= dor;
			TimerDown = Timer;
		}
		if(lt.intensity==0){
			canvOn.SetActive(true);
			soundobj.SetActive(false);
		}
	}
}
