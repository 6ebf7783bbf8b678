/*
 * Activates model in Awake. It activates it again on every frame while proid.proiden is 1, so
 * model comes back if something else hides it.
 */
using UnityEngine;

public class trupcount : MonoBehaviour {
    public GameObject model;
    public lvl proid;
    void Awake()
    {
        model.SetActive(true);
    }
    void Update()
    {
        if (proid.proiden == 1)
        {
            model.SetActive(true);
        }
    }
}
