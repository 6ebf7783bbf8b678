/*
 * Once Hp is set, it activates all ten lvl objects in a single frame. It then disables its own
 * component, so the activation happens only once.
 */
using UnityEngine;

public class DopolnApt : MonoBehaviour {

    public bool Hp;
    public GameObject lvl1;//хп   

     public GameObject lvl2;
     public GameObject lvl3;
     public GameObject lvl4;
     public GameObject lvl5;
     public GameObject lvl6;
     public GameObject lvl7;
     public GameObject lvl8;
     public GameObject lvl9;
     public GameObject lvl10;
    // Use this for initialization
    void Start () {

   }
	
	// Update is called once per frame
	void Update () {
        if (Hp == true)
        {
            lvl1.SetActive(true);
            lvl2.SetActive(true);
            lvl3.SetActive(true);
            lvl4.SetActive(true);
            lvl5.SetActive(true);
            lvl6.SetActive(true);
            lvl7.SetActive(true);
            lvl8.SetActive(true);
            lvl9.SetActive(true);
            lvl10.SetActive(true);
            // Disabling the component stops Unity from calling Update, so this block never runs
            // again.
            enabled = false;
        }
    }
}
