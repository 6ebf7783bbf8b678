/*
 * Rewrites its Text every frame with a wave countdown built from signal4, using the Russian
 * sentence unless eng is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class Uisignal2 : MonoBehaviour {

    public float signal4;
    public int signal3;
    Text text;
    public bool eng = false;
    void Awake()
    {
        text = GetComponent<Text>();

    }

    // Update is called once per frame
    void Update()
    {
        if (!eng)
            text.text = "волна придет через " + signal4;
        else
            text.text = "wave will come through " + signal4;
    }
}
