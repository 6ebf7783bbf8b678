/*
 * Toggles one of two objects each time onoff is called: one picks build2 instead of build, and the
 * call flips that object's active state.
 */
using UnityEngine;

public class bildonoff : MonoBehaviour {
	public GameObject build;
	public GameObject build2;
    public bool buil = false;
    public bool one = false;

    public void onoff()
    {
        if (!one)
        {
            // activeInHierarchy is also false when a parent is inactive, so in that case the call
            // activates the object instead of hiding it.
            if (!build.activeInHierarchy)
            {
                build.SetActive(true);
                
            }
            else
            {
                build.SetActive(false);
              
            }
        }
        else
        {
               if (!build2.activeInHierarchy)
            {
                build2.SetActive(true);
                
            }
            else
            {
                build2.SetActive(false);
              
            }
        }


    }
}
