/*
 * Babax shows the On object and destroys every object tagged Bomba one second later.
 */
using UnityEngine;

public class explosiveBum : MonoBehaviour {
    public GameObject On;
    GameObject[] enemies;

    public void Babax()
    {
        On.SetActive(true);
        enemies = GameObject.FindGameObjectsWithTag("Bomba");
        for (int i = 0; i < enemies.Length; i++)
            Destroy(enemies[i],1);
    } 
}
