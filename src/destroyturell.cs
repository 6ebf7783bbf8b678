/*
 * Removes its own object when a collider tagged zombie enters its trigger.
 */
using UnityEngine;

public class destroyturell : MonoBehaviour {
	 void OnTriggerEnter(Collider myCollider)
    {
        if (myCollider.gameObject.tag == "zombie")
        {
            Destroy(gameObject);
        }
    }
}
