using UnityEngine;

/// <summary>
/// M4 drop: sets the ownership and the message flag, then removes the parachute.
/// </summary>
public class podborm : MonoBehaviour {
    public playerweapon m4;
    public guipodobr pod;
    public GameObject parachut;

	
	void OnTriggerEnter(Collider other)
	{
	
        

        if (other.name== "Player")
        {
            // Set, not incremented: playerweapon and guipodobr act on exactly 1, so a second
            // pickup keeps the rifle and shows the message again.
            m4.imka = 1;
            Destroy(parachut);
            pod.guim4 = 1;
        }

       
		
		
	}
}
