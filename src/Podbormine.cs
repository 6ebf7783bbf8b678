/*
 * When a collider named Player enters, the mine UI is shown, kolvo rises by one, and this pickup
 * and parachut are removed.
 */
using UnityEngine;

public class Podbormine : MonoBehaviour {

	public MineUI pod;
	public explosiveCreate exp;
	public GameObject parachut;
	void OnTriggerEnter(Collider other) {
		if (other.name == "Player") {
			pod.UImina=1;
			exp.kolvo+=1;
			gameObject.SetActive(false);
			Destroy(parachut);
		}
	}
}
