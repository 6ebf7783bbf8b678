/*
 * When weaponn is true, a Player-tagged collider entering sets the animator's open flag and hides
 * collis. Leaving sets close and shows cube11.
 */
using UnityEngine;

public class opendorka : MonoBehaviour {

	public Animator anim;
	public GameObject collis;
	public GameObject cube11;
	public bool weaponn;
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag=="Player" && weaponn) {
			anim.SetBool("open",true);
			collis.SetActive(false);
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag=="Player" && weaponn) {
			anim.SetBool("close",true);
			collis.SetActive(false);
			cube11.SetActive(true);
		}
	}
}
