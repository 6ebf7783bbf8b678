using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows kolvo as text on the same object's Text component.
/// </summary>
public class buildmetall : MonoBehaviour {
	public int kolvo;
	Text text;

	void Awake (){
		text = GetComponent<Text> ();
	}
	// Update is called once per frame
	void Update () {
		// Rewritten every frame, so changes to kolvo show up without an explicit refresh.
		text.text = "" + kolvo;
	}
}
