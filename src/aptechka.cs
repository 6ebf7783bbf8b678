/*
 * Acts as a health pickup. When an object named Player enters, it adds 20 health, sets pod.guihp
 * to 1, and deactivates itself.
 */
using UnityEngine;

public class aptechka : MonoBehaviour {

    public guipodbor2 pod;
    public PlayerStats hpplus;
    public GameObject apt;


    
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Player")
        {
            // PlayerStats caps this at MaxHealth on its next Update.
            hpplus.CurHealth = hpplus.CurHealth + 20;
            pod.guihp = 1;
            gameObject.SetActive(false);
        }
    }
}
