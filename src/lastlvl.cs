/*
 * Spawns count activated copies of obect at this position, one every three seconds, from a
 * coroutine started in Start.
 */
using UnityEngine;
using System.Collections;

public class lastlvl : MonoBehaviour {
	public GameObject obect;
	public int count;

	
	// Use this for initialization
	void Start () {
		StartCoroutine(Inst());
	}
	
	IEnumerator Inst(){
		
		for (int i = 0; i < count;) 
		{
			yield return new WaitForSeconds (3);
			
			
			GameObject ob = Instantiate (obect, gameObject.transform.position, Quaternion.identity) as GameObject;
			ob.SetActive(true);
			i++;
			
		}
		
	}
	/// <summary>
	/// Repeat starts another coroutine, which runs alongside any that is still going.
	/// </summary>
	void Repeat () {
		StartCoroutine(Inst());
	}
}
