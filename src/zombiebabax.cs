using UnityEngine;

public class zombiebabax : MonoBehaviour {

	public GameObject zombabax;

	public GameObject one;
	
	public GameObject two;

	public PlayerStats hpch;
	
	public lvl opit;

	// Use this for initialization
	void Start () {
	
		// Requires scene objects named exactly "Player" and "lvl".
		hpch = GameObject.Find ("Player").GetComponent<PlayerStats>();
		
		opit = GameObject.Find ("lvl").GetComponent<lvl>();

	}
	
	// Update is called once per frame
	void Update () {
	
		GetComponent<Collider>().enabled = false;
		
		GetComponent<Collider>().enabled = true;
	}
	
	/// <summary>
	/// On contact with the object named "Player", this counts as one kill, deals 20 damage and
	/// removes this kamikaze zombie (zombabax, its own object).
	/// </summary>
	void OnTriggerEnter (Collider other) {

		if (other.name == "Player") {

			Debug.Log ("yes");
		
			zombabax.GetComponent<CharacterController>().enabled = false;
		
			zombabax.GetComponent<MonsterAI>().enabled = false;
		
			one.SetActive(false);
		
			two.SetActive(true);

			opit.exp = opit.exp + 1;
			
			hpch.CurHealth = hpch.CurHealth - 20;
		
			Destroy (zombabax);

		}

	}

}
