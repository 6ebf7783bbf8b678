/*
 * A Player-tagged entry sets goo.go to 2 and shows btn. Exit sets it to 1 and hides btn.
 */
using UnityEngine;

public class signal : MonoBehaviour {

	public offon goo;
	public GameObject btn;

	
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			goo.go=2;
			btn.SetActive(true);
		}
	}
	void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Player") {
			goo.go=1;
			btn.SetActive(false);
		}
	}
}
