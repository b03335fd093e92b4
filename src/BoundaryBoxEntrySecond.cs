using UnityEngine;

public class BoundaryBoxEntrySecond : MonoBehaviour {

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
			// Shows lines 3 up to 7 of the split text file.
			currentTextBox.ReloadScript (3, 7);
			currentTextBox.EnableTextBox ();
		}
	}

}
