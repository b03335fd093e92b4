// does the engine's part: builds the scene as the editor would wire it, sends Awake and Start, then
// plays one frame a line of standard input and prints the screen after each
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets._2D;

public static class Program
{
	public static void Main ()
	{
		List<GameObject> scene = new List<GameObject> ();
		GameObject Make (string name)
		{
			GameObject made = new GameObject (name);
			scene.Add (made);
			return made;
		}

		// the player
		GameObject player = Make ("Player");
		Rigidbody2D body = player.AddComponent<Rigidbody2D> ();
		Collider2D collider = player.AddComponent<Collider2D> ();
		PlatformerCharacter2D character = player.AddComponent<PlatformerCharacter2D> ();
		player.AddComponent<Platformer2DUserControl> ();

		// the text box manager
		GameObject textBox = new GameObject ("TextBox"), finalPanel = new GameObject ("FinalPanel");
		// textBox and finalPanel are built without Make, so they stay out of scene: they get no
		// Awake, Start or Update and can't be entered by a typed word; only the manager and Print
		// use them.
		TextBoxManager manager = Make ("TextBoxManager").AddComponent<TextBoxManager> ();
		manager.textBox = textBox;
		manager.theText = textBox.AddComponent<Text> ();
		manager.textPrompt = textBox.AddComponent<Text> ();
		manager.finalPanel = finalPanel;
		// The dialogue file is read from the folder of the running program, and File.ReadAllText
		// throws if it is missing, so it must be copied next to the build output.
		manager.textFile = new TextAsset (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "dialogue.txt")));
		manager.player = character;

		// the zones
		Make ("BoundaryBoxEntry").AddComponent<BoundaryBoxEntry> ().currentTextBox = manager;
		Make ("BoundaryBoxEntrySecond").AddComponent<BoundaryBoxEntrySecond> ().currentTextBox = manager;
		Make ("BoundaryBoxEntryThird").AddComponent<BoundaryBoxEntryThird> ().currentTextBox = manager;
		Make ("BoundaryBoxEntryFinal").AddComponent<BoundaryBoxEntryFinal> ().currentTextBox = manager;

		// the candy
		candyCounter counter = Make ("CandyCounter").AddComponent<candyCounter> ();
		counter.candyText = counter.gameObject.AddComponent<Text> ();
		counter.candyText.text = "Candy: 0";
		for (int i = 1; i <= 3; i++) {
			Make ("Candy" + i).AddComponent<candyGrabbed> ().candyCounter = counter;
		}

		bool quit = false;
		// Application.Quit raises quitting, and the flag stops the loop before another line is
		// read and adds " quit" to the screen printed for that frame.
		Application.quitting += () => quit = true;
		void Send (string methodName)
		{
			foreach (GameObject target in scene) {
				// Only active objects get the message.
				if (target.activeSelf) {
					target.SendMessage (methodName);
				}
			}
		}
		void Print ()
		{
			string screen = textBox.activeSelf ? "[" + manager.theText.text + " | " + manager.textPrompt.text + "] " : "";
			if (finalPanel.activeSelf) {
				screen += "[final panel] ";
			}
			Console.WriteLine (screen + counter.candyText.text + " velocity=(" + body.velocity.x + ", " + body.velocity.y + ")" + (quit ? " quit" : ""));
		}

		// Awake reaches every object before any Start, so references fetched in Awake, such as the
		// player's Rigidbody2D, are set before Start runs.
		Send ("Awake");
		Send ("Start");
		Print ();
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			// Each word is a held key, a button or an axis as name=value, so "Horizontal=1 Jump"
			// runs right and jumps in the same frame.
			Input.held = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			foreach (string word in Input.held) {
				// A word naming an object, such as "Candy1", enters its trigger with the player's
				// collider before this frame's Update runs.
				GameObject entered = scene.Find (o => o.name == word);
				if (entered != null && entered.activeSelf) {
					entered.SendMessage ("OnTriggerEnter2D", collider);
				}
			}
			Send ("Update");
			Send ("FixedUpdate");
			Print ();
		}
	}
}
