using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Empty behaviour; it does nothing at runtime.
/// </summary>
public class trapcreate : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
