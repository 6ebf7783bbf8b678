/*
 * Sniper rifle drop: when an object named Player enters, it marks the rifle as owned, raises the
 * pickup message flag and removes the parachute.
 */
using UnityEngine;

public class podborsniper : MonoBehaviour {
	public GameObject parachut;
    public guipodbor2 pod;
    public playerweapon sniperss;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		
		
		if (other.name== "Player")
		{
            sniperss.sniperka = 1;
            pod.guisniper = 1;
            Destroy(parachut);
		}
        
        
		
		
	
	}
}
