/*
 * Each frame, cost picks this renderer's material. Values 2, 3 and 5 also show shlem and give it
 * the same material, and any other value changes nothing.
 */
using UnityEngine;

public class Kostum : MonoBehaviour {

	public int cost;
	public Material med;
	public Material razvedrka;
	public Material sniperr;
	public Material minerr;
	public Material shturm;
	public GameObject shlem;
	
	// Update is called once per frame
	void Update () {
		// Nothing here deactivates shlem, so it stays shown after cost moves to 1 or 4.
		if (cost == 1) {
			GetComponent<Renderer>().material = med;
		}
		if (cost == 2) {
			GetComponent<Renderer>().material = razvedrka;
			shlem.SetActive (true);
			shlem.GetComponent<Renderer>().material = razvedrka;
		}
		if (cost == 3) {
			GetComponent<Renderer>().material = sniperr;
			shlem.SetActive (true);
			shlem.GetComponent<Renderer>().material = sniperr;
		}
		if (cost == 4) {
			GetComponent<Renderer>().material = minerr;
		}
		if (cost == 5) {
			GetComponent<Renderer>().material = shturm;
			shlem.SetActive (true);
			shlem.GetComponent<Renderer>().material = shturm;
		}
	}
}
