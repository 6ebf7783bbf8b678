using UnityEngine;

/// <summary>
/// Keeps the player at height 1 and runs a repeating 110-second countdown for the interstitial ad.
/// </summary>
public class playerfixed : MonoBehaviour 
{

	AdmobVNTIS_Interstitial interstitial;

	float TimerDown;
	float Timer = 110;


	WWW www;








	void Start()
	{

		www = new WWW("www.google.com");

		// The request is still running here, so error is null unless it failed at once.
		if (www.error == null) {

			interstitial = GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ();
		}

		TimerDown = Timer;
	}

	void Update()
	{




		if (TimerDown > 0){
			TimerDown -= Time.deltaTime;
		}
		if (TimerDown < 0){
			// Clamping to exactly zero lets the equality check below trigger once per cycle. The
			// timer is then reset to 110.
			TimerDown = 0f;
		}



		if (TimerDown == 0) {
			if (www.isDone && www.error == null) {
				interstitial.showInterstitialImmediately ();
			}
			TimerDown = Timer;
		}

		//обрезка по краям.
		if (transform.position.y > 1 || transform.position.y < 1) {
			var fixedPosition = new Vector3 (transform.position.x, 1, transform.position.z);
			transform.position = fixedPosition;
		}
	}


}
