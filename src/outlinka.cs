/*
 * Highlights one of four weapon buttons by enabling the Outline on the chosen object and disabling
 * it on the other three. Start only enables the pistol outline, so the other three keep their
 * scene state until a click method runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class outlinka : MonoBehaviour {
	public GameObject q1;
	public GameObject q2;
	public GameObject q3;
	public GameObject q4;
	// Use this for initialization
	void Start () {
         q1.GetComponent<Outline>().enabled = true;

	}

    /// <summary>
    /// Each click method enables its own outline and disables the other three, so only the clicked
    /// weapon stays highlighted.
    /// </summary>
    public void clickpistol()
    {
        q1.GetComponent<Outline>().enabled = true;
        q3.GetComponent<Outline>().enabled = false;
        q2.GetComponent<Outline>().enabled = false;
        q4.GetComponent<Outline>().enabled = false;

    }
    public void clickdrob()
    {
        q2.GetComponent<Outline>().enabled = true;
        q3.GetComponent<Outline>().enabled = false;
        q4.GetComponent<Outline>().enabled = false;
        q1.GetComponent<Outline>().enabled = false;
    }
    public void clickm4()
    {
        q3.GetComponent<Outline>().enabled = true;
        q4.GetComponent<Outline>().enabled = false;
        q2.GetComponent<Outline>().enabled = false;
        q1.GetComponent<Outline>().enabled = false;
    }
    public void clicksniper()
    {
        q4.GetComponent<Outline>().enabled = true;
        q3.GetComponent<Outline>().enabled = false;
        q2.GetComponent<Outline>().enabled = false;
        q1.GetComponent<Outline>().enabled = false;
    }
}
