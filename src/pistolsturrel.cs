/*
 * Turret gun with the same cycle but no joystick or labels. It fires while atack is true, which
 * nothing in this class sets, once every Timer seconds with force BulletForce. TimerDown counts
 * down every frame, but firing, reloading and the other timers run only when classs.inRect is
 * false for the mouse position.
 */
using UnityEngine;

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
	/// Set in the inspector. Its default of 0 leaves TimerDown at 0 every frame, so a held atack
	/// fires every frame while ammo lasts.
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
		if (TimerDown > 0){
			TimerDown -= Time.deltaTime;
		}
		if (TimerDown < 0){
			TimerDown = 0f;
		}
		
		if (!classs.inRect (Input.mousePosition)) {
			
		if (
				atack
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
			
			// Same automatic reload: CurCatrige defaults to 9 spare magazines, each refilling to
			// MaxAmmoCount.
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
