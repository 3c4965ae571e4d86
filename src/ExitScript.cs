/*
 * Runs a pause menu on Escape. OnExit shows five named UI images and sets Time.timeScale to 0.
 * OnContinue hides the same five and sets it back to 1. The other handlers open a store search
 * page, open the link field or quit the application.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[System.Serializable]

public partial class ExitScript : MonoBehaviour
{
	public string link;

	public void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
			OnExit();
		
	}

	public void OnExit()
	{

		SetVisible("ExitPanel", true);
		SetVisible("ContinueExit", true);
		SetVisible("MoreGamesExit", true);
		SetVisible("QuitExit", true);
		SetVisible("newGameExit", true);
		
		// At zero, deltaTime-driven movement and physics stop. In this class, only OnContinue sets
		// the scale back to 1.
		Time.timeScale=0;
	}

	public void OnContinue()
	{
		SetVisible("ExitPanel", false);
		SetVisible("ContinueExit", false);
		SetVisible("MoreGamesExit", false);
		SetVisible("QuitExit", false);
		SetVisible("newGameExit", false);
		
		Time.timeScale=1;
	}

	// Shows or hides the named element through its Image; the object stays active, so Find still
	// finds it.
	void SetVisible(string name, bool on)
	{
		// Find returns null for a name with no active object, so each of the five names must exist
		// in the scene.
		GameObject.Find(name).GetComponent<UnityEngine.UI.Image>().enabled = on;
	}

	public void OnMoreGames()
	{
		Application.OpenURL("market://search?q=pub:EvleLix");
	}

	public void OnImageExit()
	{
		Application.OpenURL(link);
	}

	public void OnQuit()
	{
		Application.Quit();
	}

	public void Main()
	{
		DontDestroyOnLoad(this);
	}
}
