using UnityEngine;

/// <summary>
/// Once any active object named "On" exists, shows the fire and hides the model.
/// </summary>
public class bomEffect : MonoBehaviour {
    public GameObject fire;
    public GameObject modelDet;

	// Update is called once per frame
	void Update () {
        // GameObject.Find sees only active objects, so this fires once "On" is enabled.
        if (GameObject.Find("On"))
        {
            fire.SetActive(true);
            modelDet.SetActive(false);
        }
	}
}
