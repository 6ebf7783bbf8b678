/*
 * Writes the wave count lvll from yr into a Text every frame, as a sentence saying how many waves
 * were repelled.
 */
using UnityEngine;
using UnityEngine.UI;

public class textGameOver : MonoBehaviour
{
    public GameObject textt;
    public lvl yr;
    private Text tex;

    void Awake()
    {
        tex = textt.GetComponent<Text>();
    }
    void Update()
    {
        tex.text = "Вы отразили " + yr.lvll + " волн";
    }
}
