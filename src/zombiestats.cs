/*
 * Tracks a zombie's health. A Shell-tagged trigger starts blood emission and subtracts 30 or 10; a
 * Bymba-tagged trigger subtracts 100. Once CurHp reaches 0 or below, each frame disables the
 * NavMeshAgent, crossfades the death clip and sets diee.die. After Timer seconds it credits one
 * exp and destroys the object. A separate Timer2 countdown stops blood emission after a hit.
 */
using UnityEngine;

public class zombiestats : MonoBehaviour {

	public float MaxHp;
	
	public float CurHp;

	public AIl diee;

	public GameObject bloods;

	public AnimationClip anims;
	
	public float Timer2;

	public float Timer;
	
	private float TimerDown2;

	private float TimerDown;

	public lvl expa;
	
	private int a;
	
	public bool bloodss;
	// Use this for initialization
	void Start () {
	
		TimerDown2 = Timer2;
		
		TimerDown = Timer;

	}
	
	// Update is called once per frame
	void Update () {
	
		if (bloodss) {

			if (TimerDown2 > 0) {
				
				TimerDown2 -= Time.deltaTime;
				
			}
			
			if (TimerDown2 < 0){
				
				TimerDown2 = 0;
				
			}
			
			if (TimerDown2 == 0) {
	
				Debug.Log ("off");
				
				bloods.GetComponent<ParticleEmitter>().emit = false;
					
				TimerDown2 = Timer2;
				
				bloodss = false;
				
			}
			
		}
		
		// Caps CurHp at MaxHp every frame.
		if (MaxHp < CurHp) {
			
			CurHp = MaxHp;
			
		}
		
		if (CurHp <= 0){

			if (TimerDown > 0) {
				
				TimerDown -= Time.deltaTime;
				
			}
			
			if (TimerDown < 0){
				
				TimerDown = 0;
				
			}
			
			if (TimerDown == 0) {
				
				expa.exp += 1;
			
				TimerDown = Timer;
			
				Destroy (gameObject);
			}

			GetComponent<NavMeshAgent>().enabled = false;
			
			GetComponent<Animation>().CrossFade(anims.name);

			Debug.Log ("qwer");
			
			diee.die = 1;
			
			// Held at 0 so that further hits during the death countdown keep it at the floor.
			CurHp = 0;
			
		}
		
	}
	
	void OnTriggerEnter(Collider myCollider)
	{

		if (myCollider.gameObject.tag == "Shell") {
			
			bloods.GetComponent<ParticleEmitter>().emit = true;
			
			bloodss = true;
			
			// The int max is excluded: 0 to 3, so 3 in 4 hits are headshots.
			a = Random.Range (0, 4);

			if (a < 3){

				Debug.Log("HEADSHOTE");
				
				a = 30;
				
			}
			
			else {
				
				a = 10;
				
			}

			CurHp -= a;
			
		}
		
		if (myCollider.gameObject.tag == "Bymba") {
		
			CurHp -= 100;
			
		}
		
	}

}
