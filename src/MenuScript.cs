/*
 * Draws the title screen, with a full-screen background and three centered buttons that load the
 * main scene, load the About scene or quit.
 */
using UnityEngine;

public class MenuScript : MonoBehaviour {

	public Texture backgroundTexture;
	private int buttonWidth = 250;
	private int buttonHeight = 40;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 
	}

	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), backgroundTexture);

		// Centering subtracts half the button width, so on an 800-pixel-wide screen the left edge
		// is at 275.
		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, 200, buttonWidth, buttonHeight), "PLAY!")) {
			Application.LoadLevel ("MainScene");
		}

		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, 260, buttonWidth, buttonHeight), "ABOUT")) {
			Application.LoadLevel ("About");
		}

		if (GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, 320, buttonWidth, buttonHeight), "EXIT")) {
			Application.Quit ();
		}
	}
}
