/*
 * Draws the defeat screen, with a full-screen background and three centered buttons that restart
 * the main scene, return to the menu or quit. Restart and menu both set the referenced
 * controller's lives back to 3 and score to 0 before loading, and control must be assigned on this
 * object because nothing here looks it up.
 */
using UnityEngine;

public class DefeatScript : MonoBehaviour {

	public GameControlScript control;
	public Texture backgroundTexture;
	private int buttonWidth = 250;
	private int buttonHeight = 40;

	// Use this for initialization
	void Start () {
	
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);

		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, 200, buttonWidth, buttonHeight), "PLAY AGAIN!")) {
			control.playerHP = 3;
			control.playerScore = 0;
			Application.LoadLevel ("MainScene");
		}

		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, 260, buttonWidth, buttonHeight), "MAIN MENU")) {
			control.playerHP = 3;
			control.playerScore = 0;
			Application.LoadLevel ("Menu");
		}

		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, 320, buttonWidth, buttonHeight), "EXIT")) {
			Application.Quit ();
		}
	}

}
