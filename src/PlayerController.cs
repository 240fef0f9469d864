/*
 * Same movement and knockback as the second player's controller, but driven by the arrow keys.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{

	public float forceSize;
	public float knockback;
	public bool keyControls;
	public bool joystickControls;

	void OnCollisionEnter(Collision collision)
	{
		GameObject otherP = collision.gameObject;
		if(otherP.rigidbody != null)
		{
			// Knockback comes from the other body's spin, not its speed, so a sliding body that
			// isn't rotating pushes nothing.
			Vector3 knockbackForce = new Vector3 (otherP.rigidbody.angularVelocity.x, 0, otherP.rigidbody.angularVelocity.z);
			rigidbody.AddForce(knockbackForce * knockback);
		}
	}

	public PlayerController()
	{
		this.forceSize = 200.0F;
		this.knockback = 700.0F;
		this.keyControls = true;
	}
	
	void FixedUpdate()
	{
		Vector3 movement = Vector3.zero;

		if(keyControls)
		{
			movement = keyboardMovement();
		}

		else if(joystickControls)
		{
			movement = joyStickMovement();
		}

		rigidbody.AddForce(movement * forceSize);
	}

	Vector3 keyboardMovement()
	{
		float moveLeft = 0.0f;
		float moveRight = 0.0f;
		float moveUp = 0.0f;
		float moveDown = 0.0f;
		
		if(Input.GetKey("left"))
		{
			moveLeft = 1.0f;
		}
		if(Input.GetKey("right"))
		{
			moveRight = 1.0f;
		}
		if(Input.GetKey("up"))
		{
			moveUp = 1.0f; 
		}
		if(Input.GetKey("down"))
		{
			moveDown = 1.0f;
		}
		
		// Opposite keys cancel out: holding right and up gives (1, 0, 1), which at the default
		// size is a force of (200, 0, 200).
		return new Vector3 (moveRight - moveLeft, 0.0f, moveUp - moveDown);
	}

	Vector3 joyStickMovement()
	{
		float moveVert = Input.GetAxis ("Vertical");
		// GetAxis returns values from -1 to 1; Horizontal maps to world x and Vertical to z,
		// matching the keyboard layout.
		float moveHor = Input.GetAxis ("Horizontal");

		return new Vector3 (moveHor, 0.0f, moveVert);
	}

}
