/*
 * Sends the target's current position to the NavMeshAgent every frame, so the path keeps up with a
 * moving target.
 */
using UnityEngine;

public class Navagent : MonoBehaviour {
    
    public Transform target;
    private UnityEngine.NavMeshAgent agent;
	void Start () {
        agent=GetComponent<UnityEngine.NavMeshAgent>();
	}
	
	void Update () {
        agent.SetDestination(target.position);
	}
}
