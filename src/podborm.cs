using UnityEngine;

/// <summary>
/// M4 drop: increments the ownership count and the message flag, then removes the parachute.
/// </summary>
public class podborm : MonoBehaviour {
    public playerweapon m4;
    public guipodobr pod;
    public GameObject parachut;

	
	void OnTriggerEnter(Collider other)
	{
	
        

        if (other.name== "Player")
        {
            // These are increments, so a second pickup sets the values to 2, which playerweapon
            // and guipodobr ignore.
            m4.imka++;
            Destroy(parachut);
            pod.guim4++;
        }

       
		
		
	}
}
