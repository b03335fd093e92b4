using System;
using UnityEngine;
using UnityEngine.UI;

// TEXT MANAGER //

public class TextBoxManager : MonoBehaviour
{
	// public objects
	public GameObject textBox;
	public Text theText;
	public Text textPrompt;

	// text file
	public TextAsset textFile; // script I am using

	// text format from string array
	public string[] dialogue; // array of lines of text

	// access to player character controller
	public PlatformerCharacter2D player;

	public GameObject finalPanel;

	public int currentLine;
	public int finalLine;

	// is there a text box on screen?
	public bool isActive;

	// when the scene is running
	void Start ()
	{
		textBox.SetActive (false);
		finalPanel.SetActive (false);
		// The opening dialogue runs from currentLine to line 2, so the check for zero below never
		// fires here.
		finalLine = 2;
		if (textFile != null) {
			dialogue = (textFile.text.Split ('\n')); // view the script line by line
		}
		if (finalLine == 0) {
			finalLine = dialogue.Length - 1;
		}
			
		// Needs dialogue set; with no text file this indexes a null array.
		theText.text = dialogue [currentLine]; // wire the code to the UI text
		textPrompt.text = "Press [enter] to continue...";

		// begin script
		EnableTextBox ();
	}

	// on every frame, when the box is on screen
	void Update ()
	{
		if (!isActive) {
			return;
		}

		// update text
		if (currentLine < finalLine) {
			theText.text = dialogue [currentLine];
		}

		// update text prompt
		textPrompt.text = "Press [enter] to continue...";

		// continue bounded dialogue
		if (Input.GetKeyDown (KeyCode.Return)) {
			// Enter only advances while below finalLine, so currentLine stops at finalLine.
			if (currentLine < finalLine) {
				currentLine += 1; // go to next line
			}
		} else if (currentLine >= finalLine) { // end bounded dialogue
			DisableTextBox ();
			// end game
			if ((currentLine == finalLine)&&(finalLine==16)) {
				finalPanel.SetActive (true);
				Application.Quit();
			}
		}
	}
		
	// when a text box is reached -> turn on the text window and turn off player controls
	public void EnableTextBox ()
	{
		// Zeroing speed and jump freezes the player while the box is open.
		player.m_MaxSpeed = 0f; // set the running speed to zero
		player.m_JumpForce = 0f; // set the jump force to zero
		textBox.SetActive (true);
		isActive = true;
	}

	// when the dialogue ends -> return to previous (normal) speed, turn off the text window
	public void DisableTextBox ()
	{
		// Restores fixed values, not whatever the player had before.
		player.m_MaxSpeed = 10f; // default L&R speed
		player.m_JumpForce = 800f; // default jump force
		textBox.SetActive (false);
		isActive = false;
	}

	// boundary box allow to reload text lines
	public void ReloadScript (int newCurrentLine, int newFinalLine) {
		currentLine = newCurrentLine;
		finalLine = newFinalLine;
	}
}
