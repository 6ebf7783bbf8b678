/*
 * Loads the selected language's file once, when the component starts.
 */
using UnityEngine;

public class LanguageController : MonoBehaviour {
	public Language currentLanguage;
	void Start () {
		LanguageManager.LoadLanguageFile(currentLanguage);
	}
}
