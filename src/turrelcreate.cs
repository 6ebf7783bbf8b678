/*
 * Handles building: it spends buildmetall.kolvo to create turrets and traps at spawn. CreateTurel
 * costs 5 and counts turrets; CreateTrup costs 1. Update makes each build button clickable only
 * when enough is held. Once maxturrel reaches maxturrelzadaem, it swaps Panel1 for Panel2, sets
 * pan.one, and removes the turret button.
 */
using UnityEngine;
using UnityEngine.UI;

public class turrelcreate : MonoBehaviour {

    public GameObject bullett;
    public Transform spawn;
    public buildmetall stone;

    public int maxturrel;
    public int maxturrelzadaem;

    public bool BtnTurelIA;
    public GameObject Panel2;
    public GameObject Panel1;
    public bildonoff pan;

    public GameObject btnTrup;
    public GameObject btnCurrent;
    public bool Trupp;
	
	// Update is called once per frame
	void Update ()
    {
        if(BtnTurelIA == true && maxturrel == maxturrelzadaem)
        {
            Panel2.SetActive(true);
            Panel1.SetActive(false);
            pan.one = true;
            // After this Destroy, btnCurrent is gone, so the block below no longer runs.
            Destroy(btnCurrent);
            BtnTurelIA = false;
        }
        if(BtnTurelIA == true)
        {
            // The threshold of 5 matches the cost in CreateTurel. If one changes, the other must
            // change with it.
            if (stone.kolvo >= 5)
            {
                btnCurrent.GetComponent<Button>().interactable = true;
            }
            else
            {
                btnCurrent.GetComponent<Button>().interactable = false;
            }
        }
        if (Trupp == true)
        {
            if (stone.kolvo >= 1)
            {
                btnTrup.GetComponent<Button>().interactable = true;
            }
            else
            {
                btnTrup.GetComponent<Button>().interactable = false;
            }
        }
    }

    public void CreateTurel()
    {
        // Checking before subtracting keeps kolvo from going below 0. For example, 7 drops to 2,
        // while 4 builds nothing.
        if (stone.kolvo >= 5)
        {
            maxturrel++;
            stone.kolvo -= 5;
            
            // The turret takes this object's local rotation, while a trap takes spawn.rotation.
            Instantiate(bullett, spawn.transform.position, transform.localRotation);
        }
    }
    public void CreateTrup()
    {
        if (stone.kolvo >= 1)
        {
            stone.kolvo -= 1;

            GameObject go = Instantiate(bullett, spawn.transform.position, spawn.rotation) as GameObject;

            // The clone copies the active state of bullett. Activating it makes it appear even if
            // the source object is inactive.
            go.SetActive(true);
        }
    }
}
