/*
 * When a zombie enters the trigger, go is set. While go is true, Update keeps calling Invoke for
 * Stops, which deactivates this object after 5 seconds and clears go.
 */
using UnityEngine;

public class trupstop : MonoBehaviour {
    public bool go;
    void Update()
    {
        if (go == true)
        {
            Invoke("Stops", 5f);
        }
    }
    void Stops()
    {
        gameObject.SetActive(false);
        go = false;
    }

    void OnTriggerEnter(Collider myCollider)
    {
        if (myCollider.gameObject.tag == "zombie")
        {
            go = true;
        }
    }
}
