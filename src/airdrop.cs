/*
 * Acts as a one-shot pickup. When an object tagged Player enters, it activates airddrop and
 * destroys itself.
 */
using UnityEngine;

public class airdrop : MonoBehaviour {


    public GameObject airddrop;

    void OnTriggerEnter(Collider myCollider)
    {
        if (myCollider.gameObject.tag == "Player")
        {
        airddrop.SetActive(true); 
        Destroy(gameObject);
        }
    }
}
