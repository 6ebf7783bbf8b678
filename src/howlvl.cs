using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the current level from howlv.lvll with a "lvl: " prefix.
/// </summary>
public class howlvl : MonoBehaviour {
	 public lvl howlv;

	Text text;
	
	void Awake (){
		text = GetComponent<Text> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		text.text = "lvl: " +howlv.lvll;
	}
}
