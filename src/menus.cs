/*
 * Runs the main menu. Awake sets low quality, picks Russian or English from the system language,
 * loads that language file and fills three labels from it. Start then tests the connection with a
 * web request and finds the interstitial ad component by object name. Play shows the ad only if
 * that request succeeded, then loads scene 1. The other public methods switch panels, open
 * external pages, set quality or quit.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class menus : MonoBehaviour {
	public Language defaultLanguage;
	private Text tex;
	public GameObject textt;
	private Text tex2;
	public GameObject textt2;
	private Text tex3;
	public GameObject textt3;
	public GameObject men;
	public GameObject settings;
   private  AdmobVNTIS_Interstitial x;
    WWW www;
    public bool internettt = false;
    // Use this for initialization

    void Awake()
    {
    	
        // Level 1 is the same preset Nizkie applies, so the menu starts on the low setting.
        QualitySettings.SetQualityLevel(1, true);
        tex = textt.GetComponent<Text>();
        tex2 = textt2.GetComponent<Text>();
        tex3 = textt3.GetComponent<Text>();

        // The two checks are complementary, so every language other than Russian or Belarusian
        // falls back to English.
        if (Application.systemLanguage == SystemLanguage.Russian | Application.systemLanguage == SystemLanguage.Belarusian)
        {
            defaultLanguage = Language.Russian;
        }
        
        if (!(Application.systemLanguage == SystemLanguage.Russian | Application.systemLanguage == SystemLanguage.Belarusian))
        {
            defaultLanguage = Language.English;
        }
     
        LanguageManager.LoadLanguageFile(defaultLanguage);
        tex.text = LanguageManager.GetText("HelloWorld1");
        tex2.text = LanguageManager.GetText("HelloWorld22");
        tex3.text = LanguageManager.GetText("HelloWorld3");
	}

    IEnumerator Start()
    {
        // Waits for the request to finish; internettt is set only when it succeeded.
        www = new WWW("www.google.com");
        yield return www;
        if (www.error == null)
        { internettt = true; }

        x = GameObject.Find ("AdmobVNTISInterstitialObject").GetComponent<AdmobVNTIS_Interstitial> ();
       }

	public void Play(){
        if (internettt)
        {
            x.showInterstitialImmediately();
        }
		// The scene load starts right after the ad call, without waiting for the ad to close.
		Application.LoadLevelAsync (1);
	}
	/// <summary>
	/// Settingss and Nazad undo each other: each hides one of men and settings and shows the other.
	/// </summary>
	public void Settingss(){
		men.SetActive (false);
		settings.SetActive (true);
	}
	
	public void Exit(){
		Application.Quit ();
	}

	public void PlayMarket () {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.zennotec.game");
	}
	public void vkontatke () {
		Application.OpenURL("https://vk.com/zennotec");
	}
	public void twitter () {
		Application.OpenURL("https://twitter.com/Zennotec");
	}
	public void facebook () {
		Application.OpenURL("https://www.facebook.com/DraleZo");
	}
	/// <summary>
	/// Nizkie, Srednie and Visokie set quality levels 1, 2 and 3. The true argument applies
	/// expensive changes, such as anti-aliasing, immediately.
	/// </summary>
	public void Nizkie(){
		QualitySettings.SetQualityLevel(1, true);
	}
	public void Srednie(){
		QualitySettings.SetQualityLevel(2, true);
	}
	public void Visokie(){
		QualitySettings.SetQualityLevel(3, true);
	}

	public void Nazad(){
		men.SetActive (true);
		settings.SetActive (false);
	}
}
