using UnityEngine;

/// <summary>
/// Shotgun drop: marks the shotgun as owned, queues its pickup message and removes the parachute.
/// </summary>
public class podbordrob : MonoBehaviour {
    public playerweapon drobb;
    public guipodbor2 pod;
    public GameObject parachut;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
    }
    void OnTriggerEnter(Collider other)
    {
    

        // Matches on the object name "Player", not the tag.
        if (other.name == "Player")
        {
            pod.guidrob = 1;
            drobb.drobov = 1;
          
            Destroy(parachut);
        }
    }
}
