using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows signal2 as text every frame.
/// </summary>
public class UIsignal : MonoBehaviour {

     public int signal2;
    Text text;
    void Awake (){
        text = GetComponent<Text> ();

    }	

    // Update is called once per frame
    void Update () {
       text.text = "" + signal2;
    }
}
