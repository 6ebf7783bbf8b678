/*
 * Swaps objects as a Player-tagged collider enters or leaves. Entering shows des, destroyy and
 * lightHouse and hides lightact and krisha. Leaving reverses this.
 */
using UnityEngine;

public class houseNachalo : MonoBehaviour {

	public GameObject lightact;
	public GameObject lightHouse;
	public GameObject krisha;
	public GameObject destroyy;
	public GameObject des;
	public GameObject one1;
	public GameObject one2;

	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag=="Player"){
			des.SetActive(false);
			lightact.SetActive(true);
			lightHouse.SetActive(false);
			krisha.SetActive(true);
			// one1 and one2 are only ever turned on, so they stay active after the first exit.
			one1.SetActive(true);
			one2.SetActive(true);
			destroyy.SetActive(false);
		}
	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag=="Player"){
			des.SetActive(true);
			destroyy.SetActive(true);
			lightact.SetActive(false);
			lightHouse.SetActive(true);
			krisha.SetActive(false);
		}
	}
}
