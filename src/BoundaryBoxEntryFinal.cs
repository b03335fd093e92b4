using UnityEngine;

public class BoundaryBoxEntryFinal : MonoBehaviour {

	public int somethingEntered;
	public TextBoxManager currentTextBox;
	public bool boxReached;

	// when the scene is running
	void Start () {
		boxReached = false;
	}

	void Update () {

	}

	// when an object enters this box
	private void OnTriggerEnter2D(Collider2D other){
		// Guard so each zone plays its dialogue once; later entries are ignored.
		if (boxReached==false) {
			boxReached = true;
			// Ending 16 is what makes the manager show the end panel and quit.
			currentTextBox.ReloadScript (9, 16);
			currentTextBox.EnableTextBox ();
		}
	}

}
