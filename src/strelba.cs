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
				var spread1 = transform.rotation * new Vector3(10, 0, 10);
				bulletInstance1.GetComponent<Rigidbody> ().AddForce (spawn1.transform.forward + (spread1 * 50));
				
				Transform bulletInstance2 = (Transform)Instantiate(bullet, spawn2.transform.position , Quaternion.identity);
				bulletInstance2.GetComponent<Rigidbody>().AddForce (transform.forward * 600);
				
				Transform bulletInstance3 = (Transform)Instantiate(bullet, spawn3.transform.position , Quaternion.identity);
				var spread3 = transform.rotation * new Vector3(-1, 0, 1);
				bulletInstance3.GetComponent<Rigidbody> ().AddForce (spawn3.transform.forward + (spread3 * BulletForce));
			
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
