/*
 * Plays Fire2 once on the music object's AudioSource whenever a Player-tagged collider enters.
 */
using UnityEngine;


public class gyrosound : MonoBehaviour {

	public AudioClip Fire2;
	public GameObject music;
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {


			music.GetComponent<AudioSource>().PlayOneShot(Fire2);
		}

	}
}
