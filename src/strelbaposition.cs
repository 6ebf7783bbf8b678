/*
 * Each frame it casts a ray from the main camera through the mouse position and moves Lokat to the
 * hit point. If nothing is hit, Lokat stays where it was.
 */
using UnityEngine;

public class strelbaposition : MonoBehaviour {

    Vector3 position;
    public GameObject Lokat;
	
	// Update is called once per frame
	void Update ()
    {
        Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Physics.Raycast(mouseRay, out hit, Mathf.Infinity))
        {
            Debug.DrawRay(position, position, Color.green);
            position = hit.point;
            Lokat.transform.position = position;
        }
    }
}
