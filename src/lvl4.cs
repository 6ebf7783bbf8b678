/*
 * Spawns two copies of obect at this position: the first after two seconds, the second two seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class lvl4 : MonoBehaviour {
	public GameObject obect;



	// Use this for initialization
	void Start () {
		StartCoroutine(Inst());
	}
	
	IEnumerator Inst(){
		
		for (int i = 0; i < 2; ) 
		{
			yield return new WaitForSeconds (2);
			
			
			Instantiate (obect, gameObject.transform.position, Quaternion.identity);

			i++;
		}
	}
}
