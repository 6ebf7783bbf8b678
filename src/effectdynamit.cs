using UnityEngine;

/// <summary>
/// Shows the fire and hides the model once an active object named "OnDynamit" exists.
/// </summary>
public class effectdynamit : MonoBehaviour {
    public GameObject fire;
    public GameObject modelDet;

    // Update is called once per frame
    void Update()
    {
        if (GameObject.Find("OnDynamit"))
        {
            fire.SetActive(true);
            modelDet.SetActive(false);
        }
    }
}
