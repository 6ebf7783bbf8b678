/*
 * Rolls once and activates the mine on roughly a 45 percent chance.
 */
using UnityEngine;

public class dropmine : MonoBehaviour {
	public GameObject mine;
	public float randomMine = 0;
	public bool raz;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (raz == false) {
			randomMine = Random.Range (0f, 100f);
			Debug.Log (randomMine);
			raz = true;
				}
	if (randomMine <= 45)
	{
		mine.SetActive(true);
		// Pushing the value above 45 stops later frames re-activating it.
		randomMine = 99;
	}
	}
}
