/*
 * Pistol version of the same fire-and-reload cycle. It fires one shot per Timer interval of 0.45 s
 * and writes the counts and the name "pistol" to four labels each frame. Start sets TimerDown, so
 * the first shot waits one full interval; after that TimerDown counts down and is clamped at zero.
 * DVdj chooses the joystick-only path.
 */
using UnityEngine;
using UnityEngine.UI;

public class pistols : MonoBehaviour 
{
	public Transform  bullet;
	public int CurAmmoCount;
	public int MaxAmmoCount;
	public int CurCatrige = 9;
	public int MaxCatrige = 9;
	public AudioClip  Fire;
	public AudioClip  Reload;
	private int BulletForce = 2000;
	private float ReloadTimer;
	private float MuzzleFlashLifetime;
	public Transform  spawn1;
	
	private Rect rectReload;
	/// <summary>
	/// Seconds between shots, and also the delay before the first shot.
	/// </summary>
	private float Timer = 0.45f;
	private float TimerDown;
	public Transform  Muzzlelash;
	public GameObject textt;
	public GameObject textt2;
	public GameObject textt4;
	public GameObject textt5;
	private Text tex4;
	private Text tex5;
	private Text tex2;
	private Text tex;
	public CNJoystick atac;
	public bool DVdj;
	
	
	void  Start()
	{
		//инициализируем прямоугольник с размерами   
		rectReload = new Rect(Screen.width - 200, Screen.height -200, 200, 90);
		//добавляем признак перезарядки   
		classs.GUIRects.Add(rectReload);
		TimerDown = Timer;
	}
	
	
	void Awake()
	{
		tex = textt.GetComponent<Text>();
		tex4 = textt4.GetComponent<Text>();
		tex2 = textt2.GetComponent<Text>();
		tex5 = textt5.GetComponent<Text>();
	}
	void  Update()
	{	
		tex.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex4.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex2.text = "pistol";
		tex5.text = "pistol";
		
		if (TimerDown > 0){
			TimerDown -= Time.deltaTime;
		}
		// The clamp lets the fire test use TimerDown == 0. Without it, an overshoot below zero
		// would never equal zero and would never be counted down again.
		if (TimerDown < 0){
			TimerDown = 0f;
		}

		if (DVdj == false)
		{
			if (!classs.inRect (Input.mousePosition)) {

				// Fires on the first frame TimerDown is zero, so holding the stick gives one shot
				// per 0.45 s plus up to one frame.
				if ((
					Input.GetAxis ("Shoot") > 0 || atac.atack
					) & CurAmmoCount > 0 & ReloadTimer <= 0 & TimerDown == 0) {
				
					Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
					TimerDown = Timer;
					Transform bulletInstance = (Transform)Instantiate (bullet, spawn1.transform.position, Quaternion.identity);
					bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
					CurAmmoCount -= 1;
					GetComponent<AudioSource> ().PlayOneShot (Fire);

					Muzzlelash.gameObject.SetActive (true);
					MuzzleFlashLifetime = 0.1f;

				} 

				// Automatic reload at zero rounds. For example, 0/9 becomes MaxAmmoCount/8, and
				// firing then waits 1.5 s on ReloadTimer.
				if (CurAmmoCount == 0 & CurCatrige > 0 & ReloadTimer <= 0) {
					ReloadTimer = 1.5f;
					
				
					CurCatrige -= 1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource> ().PlayOneShot (Reload);
				
				}
				
			
				
				// Counts down only while the pointer is outside the rects, like the rest of this
				// block.
				if (ReloadTimer > 0) {
					ReloadTimer -= Time.deltaTime;
				}
				if (MuzzleFlashLifetime > 0) {
					MuzzleFlashLifetime -= Time.deltaTime;
				}
				
				if (MuzzleFlashLifetime <= 0) {
					Muzzlelash.gameObject.SetActive (false);
				}
				
			} else {
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = false;
			}
		}


		if (DVdj == true)
		{
			
			
			// This path never toggles the flash object. It only switches emit off on frames that
			// do not fire, and MuzzleFlashLifetime just counts down.
			if ( atac.atack & CurAmmoCount > 0 & ReloadTimer <= 0 & TimerDown == 0) {
				
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
				TimerDown = Timer;
				Transform bulletInstance = (Transform)Instantiate (bullet, spawn1.transform.position, Quaternion.identity);
				
				bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
				CurAmmoCount -= 1;
				GetComponent<AudioSource> ().PlayOneShot (Fire);
				
			
				MuzzleFlashLifetime = 0.1f;
				
			} else { Muzzlelash.GetComponent<ParticleEmitter> ().emit = false;}
			
			if (CurAmmoCount == 0 & CurCatrige > 0 & ReloadTimer <= 0) {
				ReloadTimer = 1.5f;
				
				
				CurCatrige -= 1;
				CurAmmoCount = MaxAmmoCount;
				GetComponent<AudioSource> ().PlayOneShot (Reload);
				
			}
			
			
			if (ReloadTimer > 0) {
				ReloadTimer -= Time.deltaTime;
			}
			if (MuzzleFlashLifetime > 0) {
				MuzzleFlashLifetime -= Time.deltaTime;
			}
			
		}
	}
	
	/// <summary>
	/// Spends a magazine on every call while CurCatrige is positive, even mid-reload or with rounds
	/// left, and restarts the 1.5 s wait.
	/// </summary>
	public void Reloads()
	{
		if(this.gameObject.activeInHierarchy && CurCatrige > 0)
		{
			ReloadTimer = 1.5f;
			
			CurCatrige -= 1;
			CurAmmoCount = MaxAmmoCount;
			GetComponent<AudioSource> ().PlayOneShot (Reload);
		}
	}
	
	
}
