/*
 * Runs a class-selection menu. On Awake it picks Russian or English from the system language,
 * shows the matching UI objects, loads that language file and fills every cached Text from it.
 * Five button handlers each store a class number from 1 to 5 in viborPlayer, copy it to
 * playersam.cost and disable only their own button to mark the choice. Play then reads that
 * number, applies that class's bonuses to other player components, activates playq, hides canvass
 * and destroys this menu. If no class was chosen, Play only shows an alert.
 */
using UnityEngine;
using UnityEngine.UI;


public class choosePlayer : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake to Russian or English and passed to LanguageManager before any text lookup.
	/// </summary>
	private Language defaultLanguage;
	
	private Text tex;
	public GameObject textt;
	
	private Text tex1;
	public GameObject textt1;
	
	private Text tex2;
	public GameObject textt2;
	
	private Text tex4;
	public GameObject textt4;
	
	private Text tex5;
	public GameObject textt5;
	
	private Text tex6;
	public GameObject textt6;
	
	private Text tex7;
	public GameObject textt7;
	
	private Text tex8;
	public GameObject textt8;
	
	private Text tex9;
	public GameObject textt9;

	private Text tex10;
	public GameObject textt10;

	private Text tex11;
	public GameObject textt11;
	
	private Text tex12;
	public GameObject textt12;

	private Text tex13;
	public GameObject textt13;

	private Text tex14;
	public GameObject textt14;

	private Text tex144;
	public GameObject textt144;
	
	private Text tex15;
	public GameObject textt15;

	private Text tex16;
	public GameObject textt16;
	
	private Text tex17;
	public GameObject missionfailed;
	
	private Text tex18;
	public GameObject missionpassed;
	
	private Text tex19;
	public GameObject vmenu;
	
	private Text tex20;
	public GameObject rate;
	
	public GameObject med;
	public GameObject razvedrka;
	public GameObject sniperr;
	public GameObject minerr;
	public GameObject shturm;
	public GameObject playq;
	public GameObject canvass;
	/// <summary>
	/// Stays 0 until a class handler runs. Play acts only on values 1 to 5, so 0 shows the alert
	/// and any other value does nothing.
	/// </summary>
	public int viborPlayer;
	public GameObject Alert;
	public Kostum playersam;
	public GameObject playert;
	public PlayerStats MaxHp;
	public PlayerStats regenn;
	public DopolnApt aptechki;
	public Controller3DExample speed;
	public turrelcreate maxturrelzadaemm;
	public snipers SniperII;
	public GameObject sposobnost;
	public GameObject MineOn;
	public shotguns Onn;
	public m4s Bolshe;

    public bool eng;
    public bool rus;

    public GameObject rus1;
    public GameObject rus2;
    public GameObject rus3;
    public GameObject rus4;
    public GameObject rus5;

    public GameObject eng1;
    public GameObject eng2;
    public GameObject eng3;
    public GameObject eng4;
    public GameObject eng5;

    public offon eng10;
    public guipodbor2 enggg;
    public guipodobr engggg;
    public Uisignal2 enr;

    /// <summary>
    /// Each textt field, plus missionfailed, missionpassed, vmenu and rate, must be assigned before
    /// this runs, because GetComponent is called on each of them.
    /// </summary>
    void Awake () {
		
		// Selects quality level index 1; the second argument applies expensive changes
		// immediately.
		QualitySettings.SetQualityLevel(1, true);
		
		tex = textt.GetComponent<UnityEngine.UI.Text>();
		tex1 = textt1.GetComponent<UnityEngine.UI.Text>();
		tex2 = textt2.GetComponent<UnityEngine.UI.Text>();

		tex4 = textt4.GetComponent<UnityEngine.UI.Text>();
		
		tex5 = textt5.GetComponent<UnityEngine.UI.Text>();
		
		tex6 = textt6.GetComponent<UnityEngine.UI.Text>();
		
		tex7 = textt7.GetComponent<UnityEngine.UI.Text>();
		
		tex8 = textt8.GetComponent<UnityEngine.UI.Text>();
		
		tex9 = textt9.GetComponent<UnityEngine.UI.Text>();

		tex10 = textt10.GetComponent<UnityEngine.UI.Text>();

		tex11 = textt11.GetComponent<UnityEngine.UI.Text>();

		tex12 = textt12.GetComponent<UnityEngine.UI.Text>();

		tex13 = textt13.GetComponent<UnityEngine.UI.Text>();

		tex14 = textt14.GetComponent<UnityEngine.UI.Text>();

		tex144 = textt144.GetComponent<UnityEngine.UI.Text>();

		tex15 = textt15.GetComponent<UnityEngine.UI.Text>();

		tex16 = textt16.GetComponent<UnityEngine.UI.Text>();

		tex17 = missionfailed.GetComponent<UnityEngine.UI.Text>();

		tex18 = missionpassed.GetComponent<UnityEngine.UI.Text>();
		
		tex19 = vmenu.GetComponent<UnityEngine.UI.Text>();
		
		tex20 = rate.GetComponent<UnityEngine.UI.Text>();

        // The non-short-circuit | gives the same result as || on these two bools, so Russian or
        // Ukrainian selects the Russian branch.
        if (Application.systemLanguage == SystemLanguage.Russian | Application.systemLanguage == SystemLanguage.Ukrainian)
        {
            defaultLanguage = Language.Russian;
            rus1.SetActive(true);
		    rus2.SetActive(true);
		    rus3.SetActive(true);
		    rus4.SetActive(true);
		    rus5.SetActive(true);

        }
        // This test is the exact negation of the one above, so exactly one branch runs and
        // defaultLanguage is always set before the language file loads.
        if (!(Application.systemLanguage == SystemLanguage.Russian | Application.systemLanguage == SystemLanguage.Ukrainian))
        {
            // Only the English path sets these flags on other components; the Russian path leaves
            // them as they are.
            eng10.Eng = true;
            enggg.eng = true;
            engggg.eng = true;
            enr.eng = true;
            defaultLanguage = Language.English;
		    eng1.SetActive(true);
		    eng2.SetActive(true);
		    eng3.SetActive(true);
		    eng4.SetActive(true);
		    eng5.SetActive(true);
        }

        // Must run before the GetText calls below so that they read from the chosen language.
        LanguageManager.LoadLanguageFile(defaultLanguage);
		
		tex5.text = LanguageManager.GetText("HelloWorld30");
		tex6.text = LanguageManager.GetText("HelloWorld31");
		tex7.text = LanguageManager.GetText("HelloWorld32");
		tex8.text = LanguageManager.GetText("HelloWorld3");
		tex9.text = LanguageManager.GetText("HelloWorld33");

		tex10.text = LanguageManager.GetText("HelloWorld34");
		tex11.text = LanguageManager.GetText("HelloWorld35");
		tex12.text = LanguageManager.GetText("HelloWorld36");
		tex13.text = LanguageManager.GetText("HelloWorld37");
		tex14.text = LanguageManager.GetText("HelloWorld38");
		// tex14 and tex144 get the same key, so both show identical text.
		tex144.text = LanguageManager.GetText("HelloWorld38");
		tex15.text = LanguageManager.GetText("HelloWorld39");
		tex16.text = LanguageManager.GetText("HelloWorld40");

		tex17.text = LanguageManager.GetText("HelloWorld42");
		tex18.text = LanguageManager.GetText("HelloWorld43");
		tex19.text = LanguageManager.GetText("HelloWorld44");
		tex20.text = LanguageManager.GetText("HelloWorld45");

		tex4.text = LanguageManager.GetText("HelloWorld23");

		// Sets tex2's initial text; Play replaces it with another key when no class was chosen.
		tex.text = LanguageManager.GetText("HelloWorld18");
		tex1.text = LanguageManager.GetText("HelloWorld19");
		tex2.text = LanguageManager.GetText("HelloWorld20");

	}
	
	/// <summary>
	/// Class 1. Each of the five handlers follows this pattern: set the number, mirror it into
	/// playersam.cost, and make only its own button non-interactable. Clicking another button
	/// switches the choice, and every other button is re-enabled.
	/// </summary>
	public void Medic ()
	{
		viborPlayer = 1;
		
		playersam.cost = 1;
		
		med.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		razvedrka.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		shturm.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		minerr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		sniperr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
	}
	
	public void Razved ()
	{
		
		viborPlayer = 2;
		
		playersam.cost = 2;
		
		med.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		razvedrka.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		shturm.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		minerr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		sniperr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
	}
	
	public void Sniper ()
	{
		
		viborPlayer = 3;
		
		playersam.cost = 3;
		
		med.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		shturm.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		razvedrka.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		minerr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		sniperr.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
	}
	
	public void Miner ()
	{
		
		viborPlayer = 4;
		
		playersam.cost = 4;
		
		med.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		razvedrka.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		shturm.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		sniperr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		minerr.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
	}
	
	public void Shturmovik ()
	{
		
		viborPlayer = 5;
		
		playersam.cost = 5;
		
		med.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		razvedrka.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		shturm.GetComponent<UnityEngine.UI.Button>().interactable = false;
		
		minerr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
		sniperr.GetComponent<UnityEngine.UI.Button>().interactable = true;
		
	}
	
	/// <summary>
	/// viborPlayer holds a single value, so at most one block matches. Each matching block ends by
	/// destroying this menu object.
	/// </summary>
	public void Play ()
	{
		
		// No class chosen: tex2 gets a different text and Alert is shown, and the menu stays open.
		if (viborPlayer == 0)
		{
			
			tex2.text = LanguageManager.GetText("HelloWorld21");
			
			Alert.SetActive(true);
			
		}
		
		// Class 1: enables Hp on aptechki, sets max health to 130 and turns on regeneration.
		if (viborPlayer == 1)
		{
			
			aptechki.Hp = true;
			
			MaxHp.MaxHealth = 130;
			
			MaxHp.regen = true;
			
			// Every class block ends the same way: playq is activated and canvass hidden, so play
			// starts without the menu.
			playq.SetActive(true);
			
			canvass.SetActive(false);
			
			Destroy(gameObject);
			
		}
		
		if (viborPlayer == 2)
		{
			
			// Class 2: movement speed 5 and a turret limit of 2.
			speed.movementSpeed = 5;
			
			maxturrelzadaemm.maxturrelzadaem = 2;
			
			playq.SetActive(true);
			
			canvass.SetActive(false);
			
			Destroy(gameObject);
			
		}
		
		if (viborPlayer == 3)
		{
			
			// Class 3: sets SniperI and activates sposobnost.
			SniperII.SniperI = true;
			
			sposobnost.SetActive(true);
			
			playq.SetActive(true);
			
			canvass.SetActive(false);
			
			Destroy(gameObject);
			
		}
		
		if (viborPlayer == 4)
		{
			
			// Class 4: enables the dropMineOn component on MineOn and sets DoubleSh.
			MineOn.GetComponent<dropMineOn>().enabled = true;
			
			Onn.DoubleSh = true;
			
			playq.SetActive(true);
			
			canvass.SetActive(false);
			
			Destroy(gameObject);
			
		}
		
		if (viborPlayer == 5)
		{
			
			// Class 5: max health 115, below class 1's 130, plus the Shturm flag.
			MaxHp.MaxHealth = 115;
			
			Bolshe.Shturm = true;
			
			playq.SetActive(true);
			
			canvass.SetActive(false);
			
			Destroy(gameObject);
			
		}
		
	}
	
}
