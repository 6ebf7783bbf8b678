/*
 * Tracks player health and shows it in a Text every frame, capped at MaxHealth. At zero health it
 * plays the death animation, hides the weapons and the canvas, and 2 seconds later enables Blur on
 * the camera and shows the game-over object. When regen is set, a self-restarting coroutine adds
 * health over time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PlayerStats : MonoBehaviour {


    public GameObject weapons;
    public Animator anim;
    public int MaxHealth;
    public int CurHealth;

    public GameObject over2; //смерть

    public GameObject textt;
    public GameObject canvs;
    private Text tex;
    public GameObject cameraa;
    public GameObject deadCanvas;
    public bool regen;
    void Awake()
    {
        // The Text component is looked up once in Awake and reused each frame by Update.
        tex = textt.GetComponent<Text>();
    }
	// Use this for initialization
	void Start () {

        if (regen == true)
        {
            // Inst restarts itself, so regen adds one point of health every 5 seconds.
            StartCoroutine(Inst());
        }

    }
    IEnumerator Inst()
    {
        yield return new WaitForSeconds(5);
        CurHealth++;
        Repeat();
    }
    void Repeat()
    {
        StartCoroutine(Inst());
    }
    // Update is called once per frame
    void Update ()
    {
         tex.text = "" + CurHealth; // вывод хп

        // This cap also trims health that pickups or regen push above MaxHealth, on the next
        // frame.
        if (MaxHealth < CurHealth)
            CurHealth = MaxHealth;
        if (CurHealth <= 0)
        {
            anim.SetBool("run", false);
            anim.SetBool("death", true);
            weapons.SetActive(false);

            CurHealth = 0;
            tex.text = "0";
            canvs.SetActive(false);
            Invoke("death", 2f);
        }
           

    }
    void death()
    {
        cameraa.GetComponent<Blur>().enabled = true;
        over2.SetActive(true);

    }
}
