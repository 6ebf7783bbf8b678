using UnityEngine;
using UnityEngine.UI;




/// <summary>
/// Handles every weapon kind: fire mode comes from which weapon objects exist in the scene, and the
/// ammo and name labels are rewritten every frame.
/// </summary>
public class strelba : MonoBehaviour 
{
	public Transform  bullet;    
	public int BulletForce = 5000;
	public int CurAmmoCount;
	public int MaxAmmoCount;
	public int CurCatrige = 9;
	public int MaxCatrige = 9;
	public AudioClip  Fire;
	public AudioClip  Reload;
	private float ReloadTimer;
	private float MuzzleFlashLifetime;
	public float BurstRate = 0.1f;
	private float BurstTime = 0;
	public Transform  spawn1;
	public Transform  spawn2;
	public Transform  spawn3;
	private Rect rectReload;
	public float Timer = 0.09f;
	private float TimerDown;
	public Transform  Muzzlelash;
	public GameObject textt;
	private Text tex;
	public GameObject textt2;
	private Text tex2;
	public float damage = 1f;


	


	void Awake()
	{
		tex = textt.GetComponent<Text>();
		tex2 = textt2.GetComponent<Text>();

	}
	
	void  Start()
	{
		//инициализируем прямоугольник с размерами   
		rectReload = new Rect(Screen.width - 200, Screen.height -200, 200, 90);
		//добавляем признак перезарядки   
		classs.GUIRects.Add(rectReload);
		TimerDown = Timer;

		// When none of these names are found, qgunMode keeps its inspector value.
		if (GameObject.Find("m9") || GameObject.Find("drobovik") || GameObject.Find("Sniper rifle"))
		{
			qgunMode = GunMode.single;
		}

		// This check comes after the single check, so an M4A1 in the scene wins over the others.
		if ( GameObject.Find("M4A1"))
		{
				
		Debug.Log("go1");
			qgunMode = GunMode.burst;
		}
	}
	void  Update()
	{
		// Shows rounds left over spare magazines, e.g. "7/3".
		tex.text =  "" + CurAmmoCount + "/" + CurCatrige;

		if (GameObject.Find("m9"))
		{
			tex2.text = "pistol";
		} else
			if (GameObject.Find("drobovik"))
			{
				tex2.text = "shotgun";
			}else
				if (GameObject.Find("Sniper rifle"))
				{
					tex2.text = "sniper rifle";
				}else
				{
					tex2.text = "mp5a4";
				}
		if (TimerDown > 0){
			TimerDown -= Time.deltaTime;
		}
		// Clamping to exactly zero is required because single fire checks TimerDown == 0. A small
		// negative value left over after a frame would never match, and the gun would stop firing.
		if (TimerDown < 0){
			TimerDown = 0f;
		}
		 


		if (BurstTime > 0) {
			BurstTime -= Time.deltaTime;
		}

		if (!classs.inRect (Input.mousePosition)) {
			// Single mode allows one shot per Timer seconds. With 0.09 that is about 11 shots a
			// second while Shoot is held.
			if (Input.GetAxis ("Shoot") > 0 & CurAmmoCount > 0 & ReloadTimer <= 0 & qgunMode == GunMode.single  & TimerDown == 0) {
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
				Single ();
				TimerDown = Timer;
				
				
			}

			if (Input.GetAxis ("Shoot") > 0 & CurAmmoCount > 0 & ReloadTimer <= 0 & qgunMode == GunMode.burst & BurstTime <= 0) {

				Burst ();
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;

			} 
			if (Input.GetButtonUp ("Reload") & CurCatrige > 0 & ReloadTimer <= 0) {
				// A reload costs one magazine and refills to MaxAmmoCount whatever was left. For
				// 1.5 s, no shot passes the ReloadTimer check.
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
			
			if (MuzzleFlashLifetime <= 0) {
				Muzzlelash.gameObject.SetActive (false);
			}
				
		} else {
			Muzzlelash.GetComponent<ParticleEmitter> ().emit = false;
		}

		
	}

	/// <summary>
	/// This public entry point performs the same reload as the Reload button, starting the timer
	/// and spending a magazine.
	/// </summary>
	public void Reloads()
	{
		if (CurCatrige > 0 & ReloadTimer <= 0) {
		ReloadTimer = 1.5f;
			CurCatrige -= 1;
		CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource> ().PlayOneShot (Reload);
		}
	}
	public GunMode qgunMode;
	
	public enum GunMode
		
	{
		
		single = 0,
		
		burst = 1


		
	}
	
	/// <summary>
	/// Update counts BurstTime down, so holding Shoot fires once every BurstRate seconds. At 0.1
	/// that is about 10 rounds a second.
	/// </summary>
	void Burst () {
			BurstTime = BurstRate;
		Transform bulletInstance = (Transform)Instantiate(bullet, spawn1.transform.position , Quaternion.identity);
		bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
		CurAmmoCount -= 1;
		GetComponent<AudioSource> ().PlayOneShot (Fire);

		Muzzlelash.gameObject.SetActive (true);
		MuzzleFlashLifetime = 0.1f;
	}
		void Single () {



	
		// When "zapar" exists, one press spawns three bullets from three spawn points but uses
		// only one round.
		if ( GameObject.Find("zapar"))
		{
			
			Transform bulletInstance1 = (Transform)Instantiate(bullet, spawn1.transform.position , Quaternion.identity);
				// The offset depends only on the player's rotation, so the three-bullet pattern is
				// the same every shot.
				var randomRotation1 = transform.rotation * new Vector3(10, 0, 10);
				bulletInstance1.GetComponent<Rigidbody> ().AddForce (spawn1.transform.forward + (randomRotation1 * 50));
				
				Transform bulletInstance2 = (Transform)Instantiate(bullet, spawn2.transform.position , Quaternion.identity);
				bulletInstance2.GetComponent<Rigidbody>().AddForce (transform.forward * 600);
				
				Transform bulletInstance3 = (Transform)Instantiate(bullet, spawn3.transform.position , Quaternion.identity);
				var randomRotation3 = transform.rotation * new Vector3(-1, 0, 1);
				bulletInstance3.GetComponent<Rigidbody> ().AddForce (spawn3.transform.forward + (randomRotation3 * BulletForce));
			
			CurAmmoCount -= 1;
			GetComponent<AudioSource> ().PlayOneShot (Fire);
			
			Muzzlelash.gameObject.SetActive (true);
			MuzzleFlashLifetime = 0.1f;
		} else
			
			
		{
					Debug.Log("sniper ffire!");
			Transform bulletInstance = (Transform)Instantiate(bullet, spawn1.transform.position , Quaternion.identity);
			bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
			CurAmmoCount -= 1;
			GetComponent<AudioSource> ().PlayOneShot (Fire);
			
			Muzzlelash.gameObject.SetActive (true);
			MuzzleFlashLifetime = 0.1f;
			
		}
	}

	
}




/// <summary>
/// The weapon's ammo and name are written to two label pairs, so both layouts stay current.
/// </summary>
public class m4s : MonoBehaviour 
{
	public Transform  bullet;
	public int CurAmmoCount;
	public int MaxAmmoCount;
	public int CurCatrige;
	public int MaxCatrige;
	public AudioClip  Fire;
	public AudioClip  Reload;
	private float ReloadTimer;
	private float MuzzleFlashLifetime;
	public Transform  spawn1;
	
	private int BulletForce = 2000;
	private float BurstRate = 0.1f;
	private float BurstTime = 0;
	private Rect rectReload;
	public Transform  Muzzlelash;
	public GameObject textt;
	public GameObject textt2;
	public GameObject textt4;
	public GameObject textt5;
	private Text tex5;
	private Text tex4;
	private Text tex2;
	private Text tex;
	public CNJoystick atac;
	public bool Shturm;
	public bool DVdj;
	
	void Awake()
	{
		// The Shturm variant overrides the inspector with a 45-round magazine and starts full.
		if (Shturm == true)
		{
			MaxAmmoCount = 45;
			CurAmmoCount = MaxAmmoCount;
		}
		tex = textt.GetComponent<Text>();
		tex5 = textt4.GetComponent<Text>();
		tex2 = textt2.GetComponent<Text>();
		tex4 = textt5.GetComponent<Text>();
	}
	
	void  Start()
	{
		//инициализируем прямоугольник с размерами   
		rectReload = new Rect(Screen.width - 200, Screen.height -200, 200, 90);
		//добавляем признак перезарядки   
		classs.GUIRects.Add(rectReload);
	}
	
	void  Update()
	{
		bool fireerate = true;

		tex.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex5.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex2.text = "mp5a4";
		tex4.text = "mp5a4";
		
		if (BurstTime > 0) {
			BurstTime -= Time.deltaTime;
		}
		// One-stick mode takes the Shoot axis or the joystick attack flag and honours the GUI
		// rects. Two-stick mode fires only from the joystick and ignores the rects.
		if (DVdj == false)
		{
			if (!classs.inRect (Input.mousePosition)) {

				if ((
					Input.GetAxis ("Shoot") > 0 || atac.atack == fireerate
					) & CurAmmoCount > 0 & ReloadTimer <= 0 & BurstTime <= 0) {
				
					Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
					BurstTime = BurstRate;
					Transform bulletInstance = (Transform)Instantiate (bullet, spawn1.transform.position, Quaternion.identity);
					bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
					CurAmmoCount -= 1;
					GetComponent<AudioSource> ().PlayOneShot (Fire);

					Muzzlelash.gameObject.SetActive (true);
					MuzzleFlashLifetime = 0.1f;

				} 

				// Reloading is automatic here: it starts on the frame the magazine hits zero, if a
				// spare magazine is left.
				if (CurAmmoCount == 0 & CurCatrige > 0 & ReloadTimer <= 0) {
					ReloadTimer = 1.5f;
			
					CurCatrige -= 1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource> ().PlayOneShot (Reload);
				
				
				}
								
				// In one-stick mode these timers advance only while the pointer is outside the GUI
				// rects.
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
			
			
			if ( atac.atack == fireerate & CurAmmoCount > 0 & ReloadTimer <= 0 & BurstTime <= 0) {
				
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
				BurstTime = BurstRate;
				Transform bulletInstance = (Transform)Instantiate (bullet, spawn1.transform.position, Quaternion.identity);
				bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
				CurAmmoCount -= 1;
				GetComponent<AudioSource> ().PlayOneShot (Fire);
				
				Muzzlelash.gameObject.SetActive (true);
				MuzzleFlashLifetime = 0.1f;
				
			} 
			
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
			if (MuzzleFlashLifetime <= 0) {
				Muzzlelash.gameObject.SetActive (false);
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = false;
			}
		}
		
	}
	
	public void Reloads()
	{
		// Reloading is ignored while the weapon is inactive or when no spare magazines remain.
		if(this.gameObject.activeInHierarchy && CurCatrige > 0)
		{
			ReloadTimer = 1.5f;
			
			CurCatrige -= 1;
			CurAmmoCount = MaxAmmoCount;
			GetComponent<AudioSource> ().PlayOneShot (Reload);
		}
	}
	
}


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
	/// 0.45 s between shots allows a little over two shots a second.
	/// </summary>
	private float Timer = 0.45f;
	private float TimerDown;
	public Transform  Muzzlelash;
	public GameObject textt;
	public GameObject textt2;
	public GameObject textt4;
	public GameObject textt5;
	private Text tex5;
	private Text tex4;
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
		tex5 = textt4.GetComponent<Text>();
		tex2 = textt2.GetComponent<Text>();
		tex4 = textt5.GetComponent<Text>();
	}
	void  Update()
	{	
		bool fireerate = true;

		tex.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex5.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex2.text = "pistol";
		tex4.text = "pistol";
		
		if (TimerDown > 0){
			TimerDown -= Time.deltaTime;
		}
		// The clamp keeps the TimerDown == 0 fire check reachable, as in strelba.
		if (TimerDown < 0){
			TimerDown = 0f;
		}

		if (DVdj == false)
		{
			if (!classs.inRect (Input.mousePosition)) {

				if ((
					Input.GetAxis ("Shoot") > 0 || atac.atack == fireerate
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
				
				if (MuzzleFlashLifetime <= 0) {
					Muzzlelash.gameObject.SetActive (false);
				}
				
			} else {
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = false;
			}
		}


		if (DVdj == true)
		{
			
			
			if ( atac.atack == fireerate & CurAmmoCount > 0 & ReloadTimer <= 0 & TimerDown == 0) {
				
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


/// <summary>
/// Firing is driven by the public atack flag, which is set from outside, rather than by input axes.
/// </summary>
public class pistolsturrel : MonoBehaviour 
{
	public Transform  bullet;
	public int CurAmmoCount;
	public int MaxAmmoCount;
	public int CurCatrige = 9;
	public int MaxCatrige = 9;
	public AudioClip  Fire;
	public AudioClip  Reload;
	public int BulletForce = 1000;
	private float ReloadTimer;
	private float MuzzleFlashLifetime;
	public Transform  spawn1;
	
	private Rect rectReload;
	/// <summary>
	/// Timer defaults to 0, which lets the weapon fire on every frame while atack is set, until the
	/// magazine is empty.
	/// </summary>
	public float Timer;
	private float TimerDown;
	public Transform  Muzzlelash;
	public bool atack;
	
	
	void  Start()
	{
		//инициализируем прямоугольник с размерами   
		rectReload = new Rect(Screen.width - 200, Screen.height -200, 200, 90);
		//добавляем признак перезарядки   
		classs.GUIRects.Add(rectReload);
		TimerDown = Timer;
	}
	void  Update()
	{	
		bool fireerate = true;
		if (TimerDown > 0){
			TimerDown -= Time.deltaTime;
		}
		if (TimerDown < 0){
			TimerDown = 0f;
		}
		
		if (!classs.inRect (Input.mousePosition)) {
			
		if (
				atack == fireerate
				& CurAmmoCount > 0 &
				ReloadTimer <= 0 & TimerDown == 0) {
			
				Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
				TimerDown = Timer;
				Transform bulletInstance = (Transform)Instantiate (bullet, spawn1.transform.position, Quaternion.identity);
				bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
				CurAmmoCount -= 1;
				GetComponent<AudioSource> ().PlayOneShot (Fire);
				
				Muzzlelash.gameObject.SetActive (true);
				MuzzleFlashLifetime = 0.1f;
				
			} 
			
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
			
			if (MuzzleFlashLifetime <= 0) {
				Muzzlelash.gameObject.SetActive (false);
			}
			
		} else {
			Muzzlelash.GetComponent<ParticleEmitter> ().emit = false;
		}
	
	}
	

	
	
}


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


/// <summary>
/// This runs every frame, so flipping onedj at runtime switches the layout on the next frame.
/// Exactly one of each weapons and UI pair stays active.
/// </summary>
public class settingsDj : MonoBehaviour 
{

	public bool onedj;

	public GameObject weapons1;

	public GameObject twodj;
	public GameObject weapons2;
	public GameObject ui1;
	public GameObject ui2;
	public GameObject playerq;

	void Update () 
	{
		if (onedj == true) 
		{
			// Only the one-stick layout enables lookat on the player. The two-stick layout
			// disables it.
			playerq.GetComponent<lookat> ().enabled = true;
			twodj.SetActive (false);
			weapons1.SetActive (true);
			weapons2.SetActive (false);
			ui1.SetActive (true);
			ui2.SetActive (false);

		} else 
		{
			playerq.GetComponent<lookat> ().enabled = false;
			twodj.SetActive (true);
			weapons1.SetActive (false);
			weapons2.SetActive (true);
			ui1.SetActive (false);
			ui2.SetActive (true);

		}
	}
}
