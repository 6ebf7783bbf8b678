/*
 * Soundss stores a volume, and every Update applies it to the global AudioListener volume.
 */
using UnityEngine;

public class sound : MonoBehaviour {
    public float volum;
    void Update()
    {
        AudioListener.volume = volum;
    }
    public void Soundss(float vilime)
    {
        volum = vilime;
    }
}
