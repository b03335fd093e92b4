using UnityEngine;

// PLAYER CHARACTER //

public class PlatformerCharacter2D : MonoBehaviour
{
	public float m_MaxSpeed = 10f; // L&R speed
	public float m_JumpForce = 800f; // upward force of a jump
	public float m_CrouchSpeed = 0.5f; // part of the speed kept while crouching

	private Rigidbody2D m_Rigidbody2D;

	void Awake ()
	{
		m_Rigidbody2D = GetComponent<Rigidbody2D> ();
	}

	// run, slower when crouching, and jump
	public void Move (float move, bool crouch, bool jump)
	{
		if (crouch) {
			move *= m_CrouchSpeed;
		}
		m_Rigidbody2D.velocity = new Vector2 (move * m_MaxSpeed, m_Rigidbody2D.velocity.y);
		if (jump) {
			m_Rigidbody2D.AddForce (new Vector2 (0f, m_JumpForce));
		}
	}
}
