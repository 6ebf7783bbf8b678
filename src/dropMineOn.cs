/*
 * Enables the dropmine component on ten assigned objects in a single frame whenever the flag is
 * set.
 */
using UnityEngine;

public class dropMineOn : MonoBehaviour {
	public bool dropMinee;
	public GameObject lvl1;
	public GameObject lvl2;
	public GameObject lvl3;
	public GameObject lvl4;
	public GameObject lvl5;
	public GameObject lvl6;
	public GameObject lvl7;
	public GameObject lvl8;
	public GameObject lvl9;
	public GameObject lvl10;
	// Update is called once per frame
	void Update () {
		// The flag is cleared right after enabling, so this runs once each time it is set to true;
		// setting it again re-enables all ten.
		if (dropMinee == true) {
			lvl1.GetComponent<dropmine>().enabled = true;
			lvl2.GetComponent<dropmine>().enabled = true;
			lvl3.GetComponent<dropmine>().enabled = true;
			lvl4.GetComponent<dropmine>().enabled = true;
			lvl5.GetComponent<dropmine>().enabled = true;
			lvl6.GetComponent<dropmine>().enabled = true;
			lvl7.GetComponent<dropmine>().enabled = true;
			lvl8.GetComponent<dropmine>().enabled = true;
			lvl9.GetComponent<dropmine>().enabled = true;
			lvl10.GetComponent<dropmine>().enabled = true;
			dropMinee = false;
		}
	}
}
