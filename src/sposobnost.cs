using UnityEngine;
using UnityEngine.UI;

public class sposobnost : MonoBehaviour {

	public int headss;
	public snipers agrr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Fires once on reaching exactly 3, then resets the count to zero.
		if (headss == 3) {
			agrr.Agr=true;
			headss = 0;
		}
	}
}
