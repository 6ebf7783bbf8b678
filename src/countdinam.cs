/*
 * Shows the remaining count on its Text. Each CreateBabax call spawns one bullett at spawn, while
 * the count is positive.
 */
using UnityEngine;
using UnityEngine.UI;

public class countdinam : MonoBehaviour {
	public Transform bullett;
	public Transform spawn;
	public int kolvo;
	Text text;

	void Awake (){
		text = GetComponent<Text> ();
	
	}	
	
	// Update is called once per frame
	void Update () {
		text.text = "" + kolvo;
	}
	



	public void CreateBabax() {
		// At zero the call does nothing, so this method never takes kolvo below zero.
		if(kolvo>0){
			kolvo--;
					Instantiate(bullett, spawn.transform.position, transform.localRotation); 
		}
	}
	
}
