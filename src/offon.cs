/*
 * Switches the level's goal objects every frame from proid and the lvl state in lvq. With proid 0
 * it shows ob1, or instead ob3 on level 5 and ob4 on level 9. With proid 1 it hides ob1 and ob4
 * and shows ob2. On level 10 with flag 10 it shows ob5 instead, and the label gives a signal-fire
 * hint chosen by go, in English when Eng is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class offon : MonoBehaviour {
    public int proid;
    public GameObject ob1;
    public GameObject ob2;
    public GameObject ob3;
    public GameObject ob4;
    public GameObject ob5;

    public lvl lvq;
    public int go;
    public GameObject textt;
    private Text tex;
    public bool Eng = false;
   

    void Awake() {

        tex = textt.GetComponent<UnityEngine.UI.Text>();
    }	
   
    // Update is called once per frame
    void Update () {
        if (proid == 1)
        {
            ob4.SetActive(false);
            ob1.SetActive(false);
            if (lvq.lvll != 10)
            {
                ob2.SetActive(true);
            }
            // On level 10 with a flag other than 10, nothing here touches ob2, so it keeps its
            // last state.
            if (lvq.lvll == 10)
            {
                if (lvq.flag == 10)
                {
                    ob2.SetActive(false);
                    ob5.SetActive(true);
                    if (Eng)
                    {
                        // A go value other than 1, 2 or 3 leaves the previous text in place.
                        if (go == 1)
                            tex.text = "you must make a fire to signal the helicopter";
                        if (go == 2)
                            tex.text = "when you are ready to light the fire!";
                        if (go == 3)
                            tex.text = "Helicopter is on the way, hold on a little longer!";
                    }
                    else
                    {
                        if (go == 1)
                            tex.text = "необходимо расжечь костер, что бы подать сигнал вертолету";
                        if (go == 2)
                            tex.text = "когда будешь готов зажги костер!";
                        if (go == 3)
                            tex.text = "Вертолет уже на подходе,продержись немного!";
                    }
                }
            }
        }
        if (proid == 0)
        {
            // The non-short-circuit | shows ob1 unless both lvll and flag equal 10. The level 5
            // and level 9 branches below override it in the same frame.
            if (lvq.lvll != 10 | lvq.flag != 10) { ob1.SetActive(true); }
            ob2.SetActive(false);
            if (lvq.lvll == 5)
            {
                ob1.SetActive(false);
                ob2.SetActive(false);
                ob4.SetActive(false);
                ob3.SetActive(true);

            }
            if (lvq.lvll == 9)
            {
                ob1.SetActive(false);
                ob2.SetActive(false);
                ob3.SetActive(false);
                ob4.SetActive(true);
            }
        }
	}
}
