/*
 * Button handler for the last level. It clears goq.got, disables the cube's collider, shows lvl11
 * and faer, hides both buttons, sets goo.go to 3 and destroys itself.
 */
using UnityEngine;

public class btnStartlvl11 : MonoBehaviour {

	public GameObject lvl11;
	public GameObject Minbtn;
	public GameObject Buildbtn;
	public GameObject cube;
	public offon goo;
	public lvl goq;
	public GameObject faer;
	
	public void StartLastLvl () {
		goq.got = false;
		cube.GetComponent<BoxCollider>().enabled=false;
		lvl11.SetActive(true);
		Minbtn.SetActive(false);
		Buildbtn.SetActive(false);
		faer.SetActive(true);
		goo.go = 3;
		Destroy(gameObject);
	}
}
