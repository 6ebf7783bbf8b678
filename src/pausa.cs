/*
 * Handles the pause, settings and controls menus through UI button callbacks. Pausing freezes game
 * time and blurs the scene and both joystick objects, and resuming undoes each of those steps. The
 * menu, settings and controls panels are swapped in pairs. Graphics choices pair a quality level
 * with turning the colour-correction and vignette effects on two cameras on or off. The control
 * choice writes one DVdj flag to all four weapon scripts and switches the player between the
 * Controller3DExamplqe and lookat components, which keeps these objects in step.
 */
using UnityEngine;

public class pausa : MonoBehaviour {

	public GameObject eff;
	public GameObject efff;
	public GameObject UII;
	public GameObject UIpausa;
	public GameObject Joystickk;
	public GameObject Joystickk2;
	public GameObject UImenu;
	public GameObject UIsettings;
	public GameObject UIypr;
	public bool onedj;
	public GameObject twodj;
	public GameObject ui1;
	public GameObject ui2;
	public GameObject playerq;

	public shotguns kosanie;
	public m4s kosaniee;
	public snipers kosanieee;
	public pistols kosanieeee;

	public bool Eng;
	public GameObject camera1;
	public GameObject camera2;
	public void vkontatke() {
		Application.OpenURL("https://vk.example/studio-page");
	}

	public void vMenuu() {
		// Time.timeScale is global and survives scene loads, so it is reset first. Without the
		// reset, a menu reached from pause would stay frozen.
		Time.timeScale = 1.0f;
		Application.LoadLevel(0);
	}
	public void PausaOn()
	{
		// With a time scale of zero, Time.deltaTime is zero. That halts physics and every weapon
		// cooldown that counts down by deltaTime.
		Time.timeScale = 0.0f;
		eff.GetComponent<Blur>().enabled = true;
		efff.GetComponent<Blur>().enabled = true;
		Joystickk.GetComponent<Blur>().enabled = true;
		Joystickk2.GetComponent<Blur>().enabled = true;
		UIpausa.SetActive(true);
		UII.SetActive(false);
	}

	public void Continie()
	{
		Time.timeScale = 1.0f;
		eff.GetComponent<Blur>().enabled = false;
		efff.GetComponent<Blur>().enabled = false;
		Joystickk.GetComponent<Blur>().enabled = false;
		Joystickk2.GetComponent<Blur>().enabled = false;
		UIpausa.SetActive(false);
		UII.SetActive(true);
	}

	public void Settings()
	{
		UImenu.SetActive(false);
		UIsettings.SetActive(true);
	}

	public void Restart()
	{
		// Reloads the current scene. The time scale is reset first so that a restart from pause
		// does not start frozen.
		Time.timeScale = 1.0f;
		Application.LoadLevel(Application.loadedLevel);
	}

	public void Exitt()
	{
		Application.Quit();
	}

	public void Nizkie()
	{
		camera1.GetComponent<ColorCorrectionCurves>().enabled = false;
		camera1.GetComponent<Vignetting>().enabled = false;
		camera2.GetComponent<ColorCorrectionCurves>().enabled = false;
		camera2.GetComponent<Vignetting>().enabled = false;
		// The second argument also applies the expensive parts of the quality change. Only the
		// highest of the three levels keeps the camera effects on.
		UnityEngine.QualitySettings.SetQualityLevel(1, true);
	}

	public void Srednie()
	{
		camera1.GetComponent<ColorCorrectionCurves>().enabled = false;
		camera1.GetComponent<Vignetting>().enabled = false;
		camera2.GetComponent<ColorCorrectionCurves>().enabled = false;
		camera2.GetComponent<Vignetting>().enabled = false;
		UnityEngine.QualitySettings.SetQualityLevel(2, true);
	}

	public void Visokie()
	{
		camera1.GetComponent<ColorCorrectionCurves>().enabled = true;
		camera1.GetComponent<Vignetting>().enabled = true;
		camera2.GetComponent<ColorCorrectionCurves>().enabled = true;
		camera2.GetComponent<Vignetting>().enabled = true;
		UnityEngine.QualitySettings.SetQualityLevel(3, true);
	}

	public void Vmenu()
	{
		UImenu.SetActive(true);
		UIsettings.SetActive(false);
	}

	public void Ypravlenie()
	{
		UIsettings.SetActive(false);
		UIypr.SetActive(true);
	}

	public void Vsettings()
	{
		UIsettings.SetActive(true);
		UIypr.SetActive(false);
	}

	public void OdinDj()
	{
		// With DVdj false, each weapon also accepts the Shoot axis and does not fire while
		// classs.inRect reports the pointer inside a rect. Here lookat takes over from
		// Controller3DExamplqe.
		kosanie.DVdj = false;
		kosaniee.DVdj = false;
		kosanieee.DVdj = false;
		kosanieeee.DVdj = false;
		playerq.GetComponent<Controller3DExamplqe>().enabled = false;
		playerq.GetComponent<lookat>().enabled = true;
		twodj.SetActive(false);
		ui1.SetActive(true);
		ui2.SetActive(false);
	}

	public void DvaDj()
	{
		// With DVdj true, each weapon fires only from its CNJoystick atack flag, whatever the
		// pointer position.
		kosanie.DVdj = true;
		kosaniee.DVdj = true;
		kosanieee.DVdj = true;
		kosanieeee.DVdj = true;
		playerq.GetComponent<Controller3DExamplqe>().enabled = true;
		playerq.GetComponent<lookat>().enabled = false;
		twodj.SetActive(true);
		ui1.SetActive(false);
		ui2.SetActive(true);
	}
}
