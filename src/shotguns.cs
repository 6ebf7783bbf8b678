/*
 * Drives a three-pellet weapon each frame. It refreshes the ammo and name labels and runs a shot
 * cooldown, and when firing is allowed it spawns three bullet copies and pushes their rigidbodies.
 * Two nearly identical blocks handle the input modes selected by DVdj. The false block also reads
 * the Shoot axis and pauses while classs.inRect reports the pointer inside a rect. An empty
 * magazine triggers an automatic reload from the spare cartridge count, and Reloads lets a button
 * do the same at any time.
 */
using UnityEngine;

public class shotguns : MonoBehaviour {
	public Transform bullet;
	int BulletForce = 600;
	public int CurAmmoCount;
	public int MaxAmmoCount;
	public int CurCatrige;
	public int MaxCatrige;
	public AudioClip Fire, Reload; //звук стрельбы и перезарядки
	float ReloadTimer;
	float MuzzleFlashLifetime;
	float BurstTime;
	float Timer = 0.75f;
	public Transform spawn1, spawn2, spawn3;
	Rect rectReload;
	
	float TimerDown;
	public Transform Muzzlelash;
	public bool DoubleSh;

	public GameObject textt;
	public GameObject textt2;
	public GameObject textt4;
	public GameObject textt5;
	UnityEngine.UI.Text tex4;
	UnityEngine.UI.Text tex5;
	UnityEngine.UI.Text tex2;
	UnityEngine.UI.Text tex;

	public CNJoystick atac;
	public bool DVdj;
	
	void Start () {
		
		// The rect is sized from the screen at start: it is 200 by 90, with its corner 200 pixels
		// in from the right and bottom edges, so it does not follow later resolution changes.
		rectReload = new Rect(Screen.width - 200,Screen.height - 200, 200,90);
		classs.GUIRects.Add (rectReload);
		
		// Because the cooldown starts full, the first shot is possible only 0.75 s after Start.
		TimerDown = Timer;
		
	}
	
	void Awake()
	{
		// Awake runs once, before Start, so the cartridge counts are doubled once per instance.
		// For example, 3 spare cartridges become 6.
		if (DoubleSh == true)
		{
			CurCatrige *= 2;
			MaxCatrige *= 2;
		}
		tex = textt.GetComponent<UnityEngine.UI.Text>();
		tex4 = textt4.GetComponent<UnityEngine.UI.Text>();
		tex2= textt2.GetComponent<UnityEngine.UI.Text>();
		tex5= textt5.GetComponent<UnityEngine.UI.Text>();
	}
	
	void Update () {
		tex.text = "" + CurAmmoCount + "/" + CurCatrige;
		tex4.text = "" + CurAmmoCount + "/" + CurCatrige;
		tex2.text = "shotgun";
		tex5.text = "shotgun";

		if(TimerDown > 0)
			TimerDown-= Time.deltaTime;
		
		// The clamp to exactly zero matters because the fire checks test TimerDown == 0. For
		// example, 0.01 minus a 0.016 frame would leave -0.006, and firing would stay blocked from
		// then on.
		if(TimerDown < 0)
			TimerDown = 0;	
		
		if(BurstTime > 0)
			BurstTime -= Time.deltaTime;
		

		{
			if(DVdj==false) {
			if(!classs.inRect(Input.mousePosition)) {
				if((Input.GetAxis("Shoot") > 0 || atac.atack) && CurAmmoCount>0 && ReloadTimer<=0 && TimerDown == 0 ){
					Muzzlelash.GetComponent<ParticleEmitter>().emit = true;
					TimerDown = Timer;
					Transform clone;
					clone = (Transform) Instantiate(bullet,spawn1.transform.position,Quaternion.identity);
					// The spread vectors are rotated by the weapon's rotation, so the sideways
					// push on the spawn1 and spawn3 pellets follows the weapon's facing. The
					// spawn2 pellet goes straight forward with a force of 600.
					Vector3 spread = transform.rotation * new Vector3(10,0,10);
					clone.GetComponent<Rigidbody>().AddForce(spawn1.transform.forward + (spread*50));
					
					Transform clone2;
					clone2 = (Transform) Instantiate(bullet,spawn2.transform.position,Quaternion.identity);
					clone2.GetComponent<Rigidbody>().AddForce(transform.forward * 600);
					
					Transform clone3;
					clone3 = (Transform) Instantiate(bullet,spawn3.transform.position,Quaternion.identity);
					Vector3 spread2 = transform.rotation * new Vector3(-1,0,1);
					clone3.GetComponent<Rigidbody>().AddForce(spawn3.transform.forward + (spread2*BulletForce));
					
					CurAmmoCount-=1;		
					GetComponent<AudioSource>().PlayOneShot(Fire);
					Muzzlelash.gameObject.SetActive(true);
					MuzzleFlashLifetime = 0.1F;
				}

				// The automatic reload refills the magazine at once but sets ReloadTimer to 1.5 s,
				// which blocks the fire check until it runs out. With MaxAmmoCount 6 and
				// CurCatrige 3, the last shot leaves 0/3 and the next frame shows 6/2. At 0/0,
				// nothing more fires.
				if((CurAmmoCount==0) && (CurCatrige>0) && ReloadTimer<=0 ) {
					ReloadTimer = 1.5f;
					CurCatrige-=1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource>().PlayOneShot(Reload);
				}
				
				// The reload and muzzle-flash timers tick only inside this branch, so they stand
				// still while the pointer is inside a rect.
				if(ReloadTimer>0)
					ReloadTimer-=Time.deltaTime;		
				
				if(MuzzleFlashLifetime > 0)
					MuzzleFlashLifetime-=Time.deltaTime;
				
				if(MuzzleFlashLifetime <= 0) {
					Muzzlelash.gameObject.SetActive(false);}
			} else {
				Muzzlelash.GetComponent<ParticleEmitter>().emit = false;}}}
		
		{
			if ((DVdj==true))
			{
				// This mode ignores the Shoot axis and the pointer rects and reads only the
				// joystick's atack flag.
				if (atac.atack && CurAmmoCount > 0 && ReloadTimer <= 0 && TimerDown == 0)
				{
					Muzzlelash.GetComponent<ParticleEmitter>().emit = true;
					TimerDown = Timer;
					Transform clone;
					clone = (Transform)Instantiate(bullet, spawn1.transform.position, Quaternion.identity);
					Vector3 spread = transform.rotation * new Vector3(10, 0, 10);
					clone.GetComponent<Rigidbody>().AddForce(spawn1.transform.forward + (spread * 50));

					Transform clone2;
					clone2 = (Transform)Instantiate(bullet, spawn2.transform.position, Quaternion.identity);
					clone2.GetComponent<Rigidbody>().AddForce(transform.forward * 600);

					Transform clone3;
					clone3 = (Transform)Instantiate(bullet, spawn3.transform.position, Quaternion.identity);
					Vector3 spread2 = transform.rotation * new Vector3(-1, 0, 1);
					clone3.GetComponent<Rigidbody>().AddForce(spawn3.transform.forward + (spread2 * BulletForce));

					CurAmmoCount -= 1;
					GetComponent<AudioSource>().PlayOneShot(Fire);
					Muzzlelash.gameObject.SetActive(true);
					MuzzleFlashLifetime = 0.1F;
				}

				if ((CurAmmoCount == 0) && (CurCatrige > 0) && ReloadTimer <= 0)
				{
					ReloadTimer = 1.5f;
					CurCatrige -= 1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource>().PlayOneShot(Reload);
				}

				if (ReloadTimer > 0)
					ReloadTimer -= Time.deltaTime;

				if (MuzzleFlashLifetime > 0)
					MuzzleFlashLifetime -= Time.deltaTime;

				// Here particle emission stops together with the flash. In the other mode, it
				// stops only while the pointer is inside a rect.
				if (MuzzleFlashLifetime <= 0)
				{
					Muzzlelash.gameObject.SetActive(false);
					Muzzlelash.GetComponent<ParticleEmitter>().emit = false;}}}}
	
	public void Reloads() {
		// The manual reload works only on an active weapon that has a spare cartridge. Any rounds
		// left are replaced, not added to: 2 of 6 becomes 6, and one cartridge is spent.
		if((gameObject.activeInHierarchy == true) && (CurCatrige>0)) {
			ReloadTimer = 1.5f;
			CurCatrige-=1;
			CurAmmoCount = MaxAmmoCount;
			GetComponent<AudioSource>().PlayOneShot(Reload);
		}
	}
}
