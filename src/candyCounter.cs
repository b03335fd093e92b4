using UnityEngine;
using UnityEngine.UI;

public class candyCounter : MonoBehaviour
{
	public Text candyText; // the counter on screen
	public int candies; // candies grabbed

	// count one more candy
	public void candyGrabbed ()
	{
		candies += 1;
		candyText.text = "Candy: " + candies;
	}
}
