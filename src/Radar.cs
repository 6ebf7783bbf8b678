using UnityEngine;

[RequireComponent(typeof(Collider))]

public class Radar : MonoBehaviour {

	public GameObject target = null;
// 	Poked by editor:
	void Reset() {
		Setup();

	}
	
// 	Poked by Start and Reset:
	void Setup() {
		if (target == null) {
			target = transform.root.gameObject;
		}
	}
	
// 	Poked by object instatiation:
	void Start() {
		Setup();
		if (target == null) {
			Debug.LogError("No target set, please correct and restart.", this);
			enabled = false;
			return;
		}
		
	}
	
// 	Event handlers:
	void OnTriggerEnter(Collider other) {
		// Forwards this collider's trigger events to target, which defaults to the root object;
		// receivers without the method are skipped without error. A radar that is its own target
		// (on a root object) forwards nothing, or the message would come back to it.
		if (target != gameObject)
			target.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
	}
	
	void OnTriggerExit(Collider other) {
		if (target != gameObject)
			target.SendMessage("OnTriggerExit", other, SendMessageOptions.DontRequireReceiver);
	}
	

	
}
