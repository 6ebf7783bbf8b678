/*
 * Spawns count activated copies of obect at this position, one second apart. If count is zero or
 * less, the loop ends at once and nothing appears.
 */
using UnityEngine;
using System.Collections;

public class lvl6 : MonoBehaviour {
    public GameObject obect;
    public int count;
    // Use this for initialization
    void Start () {
        StartCoroutine(Inst());
    }

    IEnumerator Inst(){

        for (int i = 0; i < count; ) 
        {
            yield return new WaitForSeconds (1);


            GameObject ob = Instantiate (obect, gameObject.transform.position, Quaternion.identity) as GameObject;
            // Activation matters when obect itself is inactive, since Instantiate copies that
            // state.
            ob.SetActive(true);
            i++;

        }

    }
    void Repeat () {
        StartCoroutine(Inst());
    }
}
