/*
 * Drives a single-shot weapon with a timed rapid-fire boost. Each frame it runs the boost
 * countdown and refreshes the ammo, name and countdown labels. It then fires at most one bullet
 * copy per cooldown, through one of two input blocks selected by DVdj. The boost switches
 * BurstRate between BurstRate2 and BurstRate3, so each shot's cooldown depends on whether Agr was
 * set when the shot was taken. The magazine reloads automatically when empty, or through Reloads.
 */
using UnityEngine;

public class snipers : MonoBehaviour {
	public Transform bullet;
	public int BulletForce;
	public int CurAmmoCount;
	public int MaxAmmoCount;
	public int CurCatrige;
	public int MaxCatrige;
	public AudioClip Fire, Reload; //звук стрельбы и перезарядки
	float ReloadTimer;
	float MuzzleFlashLifetime;
	public Transform spawn1;
	float BurstTime;
	public float BurstRate;
	public float BurstRate2;
	public float BurstRate3;
	Rect rectReload;
	public Transform Muzzlelash;

	public GameObject textt;
	public GameObject textt2;
	public GameObject textt3;
	public GameObject textt4;
	public GameObject textt5;
	UnityEngine.UI.Text tex4;
	UnityEngine.UI.Text tex5;
	UnityEngine.UI.Text tex3;
	UnityEngine.UI.Text tex2;
	UnityEngine.UI.Text tex;

	public bool SniperI;

	public bool Agr;
	/// <summary>
	/// Length of a boost in seconds. TimerDown2 counts it down and is reset to this value when the
	/// boost ends, ready for the next one.
	/// </summary>
	float Timer2 = 8;
	float TimerDown2;

	public GameObject iconsSkorostrel;
	float result;

	public CNJoystick atac;
	public bool DVdj;
	
	void Start () {
		rectReload = new Rect(Screen.width - 200,Screen.height - 200, 200,90);
		classs.GUIRects.Add (rectReload);

		TimerDown2 = Timer2;
	}

	void Awake()
	{
		if (SniperI == true)
		{
			CurCatrige *= 2;
			MaxCatrige *= 2;
		}
		tex = textt.GetComponent<UnityEngine.UI.Text>();
		tex4 = textt4.GetComponent<UnityEngine.UI.Text>();
		tex2= textt2.GetComponent<UnityEngine.UI.Text>();
		tex5= textt5.GetComponent<UnityEngine.UI.Text>();
		tex3= textt3.GetComponent<UnityEngine.UI.Text>();
	}
	
	void Update () {
		if (Agr == true)
		{
			iconsSkorostrel.SetActive(true);
			// Shows the whole seconds left. Math.Round on a double rounds halves to even, so 7.4
			// shows 7 and 6.5 shows 6.
			result = (float)System.Math.Round(TimerDown2, 0);
			tex3.text = "" + result;
			// This is reassigned every frame while the boost lasts, so any other change to
			// BurstRate during a boost is overwritten.
			BurstRate = BurstRate2;
			if(TimerDown2 > 0)	
				TimerDown2-= Time.deltaTime;
			// After 8 s, the rate falls back to BurstRate3, not to the value BurstRate held before
			// the boost.
			if(TimerDown2 <= 0)
			{
				iconsSkorostrel.SetActive(false);
				BurstRate = BurstRate3;
				Agr = false;
				TimerDown2 = Timer2;
			}
		}

		tex.text = "" + CurAmmoCount + "/" + CurCatrige;
		tex4.text = "" + CurAmmoCount + "/" + CurCatrige;
		tex2.text = "sniper rifle";
		tex5.text = "sniper rifle";

		if(BurstTime > 0)
			BurstTime -= Time.deltaTime;

		{
			if(DVdj==false) {
			if(!classs.inRect(Input.mousePosition)) {
				// BurstTime starts at 0, so the first shot is available at once. For example, a
				// BurstRate of 1.5 then allows one shot every 1.5 s.
				if((Input.GetAxis("Shoot") > 0 || atac.atack) && CurAmmoCount>0 && ReloadTimer<=0 && BurstTime<=0) {
					Muzzlelash.GetComponent<ParticleEmitter>().emit = true;
					BurstTime = BurstRate;
					Transform clone;
					clone = (Transform) Instantiate(bullet,spawn1.transform.position,Quaternion.identity);
					clone.GetComponent<Rigidbody>().AddForce(transform.forward * BulletForce);
					CurAmmoCount-=1;		
					GetComponent<AudioSource>().PlayOneShot(Fire);
					Muzzlelash.gameObject.SetActive(true);
					MuzzleFlashLifetime = 0.1F;
				}
				
				if((CurAmmoCount==0) && (CurCatrige>0) && ReloadTimer<=0 ) {
					ReloadTimer = 1.5f;
					CurCatrige-=1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource>().PlayOneShot(Reload);
				}
				
				// These timers advance only in this branch, so they pause while the pointer is
				// inside a rect.
				if(ReloadTimer>0)
					ReloadTimer-=Time.deltaTime;		
				
				if(MuzzleFlashLifetime > 0)
					MuzzleFlashLifetime-=Time.deltaTime;
				
				if(MuzzleFlashLifetime <= 0) {
					Muzzlelash.gameObject.SetActive(false);
				}
			} else {
				Muzzlelash.GetComponent<ParticleEmitter>().emit = false;
			}
			}
		}
		
		{
			if((DVdj==true)) {
				if(atac.atack && CurAmmoCount>0 && ReloadTimer<=0 && BurstTime<=0) {
					Muzzlelash.GetComponent<ParticleEmitter>().emit = true;
					BurstTime = BurstRate;
					Transform clone;
					clone = (Transform) Instantiate(bullet,spawn1.transform.position,Quaternion.identity);
					clone.GetComponent<Rigidbody>().AddForce(transform.forward * BulletForce);
					CurAmmoCount-=1;		
					GetComponent<AudioSource>().PlayOneShot(Fire);
					Muzzlelash.gameObject.SetActive(true);
					MuzzleFlashLifetime = 0.1F;
				}
				
				if((CurAmmoCount==0) && (CurCatrige>0) && ReloadTimer<=0 ) {
					ReloadTimer = 1.5f;
					CurCatrige-=1;
					CurAmmoCount = MaxAmmoCount;
					GetComponent<AudioSource>().PlayOneShot(Reload);
				}
				
				if(ReloadTimer>0)
					ReloadTimer-=Time.deltaTime;		
				
				if(MuzzleFlashLifetime > 0)
					MuzzleFlashLifetime-=Time.deltaTime;
				if(MuzzleFlashLifetime <= 0) {
					Muzzlelash.gameObject.SetActive(false);
					Muzzlelash.GetComponent<ParticleEmitter>().emit = false;
				}
			}
		}
	}
	
	public void Reloads() {
		// Replaces the magazine with MaxAmmoCount for one cartridge, discarding whatever rounds
		// are left in it.
		if((gameObject.activeInHierarchy == true) && (CurCatrige>0)) {
			ReloadTimer = 1.5f;
			CurCatrige-=1;
			CurAmmoCount = MaxAmmoCount;
			GetComponent<AudioSource>().PlayOneShot(Reload);
		}
	}
}
