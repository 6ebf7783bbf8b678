/*
 * Turns the object about its vertical axis toward whatever the cursor or a touch points at,
 * skipping everything while the mouse position is inside the classs.inRect region.
 */
using UnityEngine;

public class lookat : MonoBehaviour {
	public CNJoystick joystick;
    Ray ray;
    RaycastHit hit;
	public float crayLength = 100f;
	void FixedUpdate () {
        if(!classs.inRect(Input.mousePosition))
        {
            if(Application.isMobilePlatform == false)
		    {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                // On desktop, aiming happens only while the Shoot axis is positive.
                if(Input.GetAxis("Shoot") > 0)
                {
                    if (Physics.Raycast(ray, out hit, crayLength))
                    {
                        Quaternion rot = Quaternion.LookRotation(hit.point - transform.position);
                        // Only the yaw is kept, so the object stays upright.
                        transform.rotation = Quaternion.Euler(0, rot.eulerAngles.y, 0);
                    }
                }
		    }
		    else
		    {
			    // Every qualifying touch that hits something sets the rotation in turn, so the
			    // last one wins.
			    for (int i = 0; i < Input.touchCount; i++) {
				    // The joystick's finger is skipped so moving doesn't also aim.
				    if (Input.GetTouch(i).fingerId != joystick.TouchFingerID){
                        
					    // Aiming starts from the frame after a touch lands.
					    if (Input.GetTouch(i).phase != TouchPhase.Began) {
                            Vector2 Touch = Input.GetTouch(i).position;
                            Vector3 threeVect = new Vector3(Touch.x, Touch.y, 0);
                            ray = Camera.main.ScreenPointToRay(threeVect);
						    if (Physics.Raycast(ray, out hit, crayLength))
                            {
                                Quaternion rot = Quaternion.LookRotation(hit.point - transform.position);
                                transform.rotation = Quaternion.Euler(0, rot.eulerAngles.y, 0);
                            }    
					    }
				    }
			    }
            }
        }
	}
}
