/*
 * A Player-tagged collider enables the lightt script, starts the grocopter sequence and destroys
 * this trigger.
 */
using UnityEngine;

public class gyrocopter2 : MonoBehaviour {

	public grocopter goo;
	public GameObject lig;
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			lig.GetComponent<lightt>().enabled=true;
			goo.go = true;
			Destroy(gameObject);
		}
	}
}
