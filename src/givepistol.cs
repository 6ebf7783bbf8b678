/*
 * Pistol pickup: when an object tagged Player enters the trigger, it marks the weapon as owned on
 * weaponnn and shows the weapon and its UI. It also hides reloadCanvas3.
 */
using UnityEngine;

public class givepistol : MonoBehaviour
{
    public GameObject weaponss;
    public GameObject canvvas;
    public GameObject canvvas2;
    public GameObject reloadCanvas;
    public GameObject reloadCanvas2;
    public GameObject reloadCanvas3;
    public opendorka weaponnn;
    public GameObject stelk;

    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Player")
        {

            weaponnn.weaponn = true;
            weaponss.SetActive(true);
            canvvas.SetActive(true);
            canvvas2.SetActive(true);
            reloadCanvas.SetActive(true);
            reloadCanvas2.SetActive(true);
            reloadCanvas3.SetActive(false);
            stelk.SetActive(true);
            // Destroying the pickup keeps a later entry from running this again.
            Destroy(gameObject);
        }
    }
	
}
