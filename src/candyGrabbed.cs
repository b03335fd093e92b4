/*
 * Any 2D collider entering this trigger calls candyGrabbed on the linked counter, then destroys
 * this object.
 */
using UnityEngine;

public class candyGrabbed : MonoBehaviour
{
	public candyCounter candyCounter;

	void OnTriggerEnter2D(Collider2D other){
		candyCounter.candyGrabbed ();
		Destroy (gameObject);
		Debug.Log ("Candy grabbed");
	}
}
