/*
 * Fires bullets while the joystick holds a finger or the "Shoot" axis is positive. It tracks
 * rounds in the magazine and spare magazines, and prints both counts on two labels every frame.
 * Update runs three timers: BurstTime spaces shots, ReloadTimer holds fire after a reload, and
 * MuzzleFlashLifetime hides the flash. DVdj picks a joystick-only path that skips the
 * classs.inRect pointer check.
 */
using UnityEngine;
using UnityEngine.UI;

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
	private Text tex4;
	private Text tex5;
	private Text tex2;
	private Text tex;
	public CNJoystick atac;
	public bool Shturm;
	public bool DVdj;
	
	void Awake()
	{
		// Shturm overrides the inspector size with a 45-round magazine and starts it full; without
		// it both counts keep their inspector values.
		if (Shturm == true)
		{
			MaxAmmoCount = 45;
			CurAmmoCount = MaxAmmoCount;
		}
		tex = textt.GetComponent<Text>();
		tex4 = textt4.GetComponent<Text>();
		tex2 = textt2.GetComponent<Text>();
		tex5 = textt5.GetComponent<Text>();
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
		tex.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex4.text =  "" + CurAmmoCount + "/" + CurCatrige;
		tex2.text = "mp5a4";
		tex5.text = "mp5a4";
		
		if (BurstTime > 0) {
			BurstTime -= Time.deltaTime;
		}
		if (DVdj == false)
		{
			if (!classs.inRect (Input.mousePosition)) {

				// With BurstRate 0.1, BurstTime must fall to zero or below before each shot, so a
				// held stick or Shoot axis gives at most one shot per frame and roughly ten a
				// second.
				if ((
					Input.GetAxis ("Shoot") > 0 || atac.atack
					) & CurAmmoCount > 0 & ReloadTimer <= 0 & BurstTime <= 0) {
				
					Muzzlelash.GetComponent<ParticleEmitter> ().emit = true;
					BurstTime = BurstRate;
					Transform bulletInstance = (Transform)Instantiate (bullet, spawn1.transform.position, Quaternion.identity);
					// Force goes along this weapon's forward, not spawn1's, since the instance
					// spawns at identity rotation.
					bulletInstance.GetComponent<Rigidbody> ().AddForce (transform.forward * BulletForce);
					CurAmmoCount -= 1;
					GetComponent<AudioSource> ().PlayOneShot (Fire);

					Muzzlelash.gameObject.SetActive (true);
					MuzzleFlashLifetime = 0.1f;

				} 

				// This reload can run in the same frame as the last shot. For example, 0/3 becomes
				// MaxAmmoCount/2 at once, and ReloadTimer of 1.5 then holds off firing for 1.5 s.
				if (CurAmmoCount == 0 & CurCatrige > 0 & ReloadTimer <= 0) {
					ReloadTimer = 1.5f;
			
					CurCatrige -= 1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource> ().PlayOneShot (Reload);
				
				
				}
								
				// In this branch the reload and flash timers tick only on frames where the pointer
				// is outside the rects, so they pause while it is inside.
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




		// Same cycle, driven only by the joystick and without the pointer check; here the emitter
		// is switched off when the flash lifetime runs out.
		if (DVdj == true)
		{
			
			
			if ( atac.atack & CurAmmoCount > 0 & ReloadTimer <= 0 & BurstTime <= 0) {
				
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
	
	/// <summary>
	/// There is no check of ReloadTimer or of rounds left, so each call spends a magazine, refills,
	/// and restarts the 1.5 s wait.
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
