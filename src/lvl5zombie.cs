/*
 * Spawns up to 999 activated copies of obect at this position, one every ten seconds, from a
 * coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

public class lvl5zombie : MonoBehaviour {
	public GameObject obect;

	
	
	// Use this for initialization
	void Start () {
		StartCoroutine(Inst());
	}
	
	IEnumerator Inst(){
		
		for (int i = 0; i < 999; ) 
		{
			yield return new WaitForSeconds (10);
			
			
			GameObject ob = Instantiate (obect, gameObject.transform.position, Quaternion.identity) as GameObject;
			// Activating the copy lets an inactive template produce live copies.
			ob.SetActive(true);
			i++;
			
		}
		
	}
	void Repeat () {
		StartCoroutine(Inst());
	}
}
