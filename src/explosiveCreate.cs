/*
 * Displays kolvo on its Text each frame. CreateBabax spends one unit and spawns bullett at spawn,
 * but only while kolvo is above zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class explosiveCreate : MonoBehaviour {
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
		if(kolvo>0){
			kolvo--;
						// The rotation comes from this object's local rotation, not from spawn.
						Instantiate(bullett, spawn.transform.position, transform.localRotation); 
		}
	}
	
}
