/*
 * Waits 1.5 seconds after Start, then loads the main menu scene by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour {

	public Image fill;

	// Use this for initialization
	void Start () {
		Invoke ("LoadingUp", 1.5f);
	}
	
	void LoadingUp()
	{
		Application.LoadLevel("MainMenuScene");
	}
}
