/*
 * Each physics step, pushes this body with force from the WASD keys or the joystick axes, scaled
 * by forceSize. On contact with another physics body, it also gets a push built from that body's
 * angular velocity.
 */
using UnityEngine;

public class Player2Controller : MonoBehaviour
{
	
	public float forceSize;
	public float knockback;
	public bool keyControls;
	public bool joystickControls;
	
	void OnCollisionEnter(Collision collision)
	{
		GameObject otherP = collision.gameObject;
		// Only objects with a rigidbody cause knockback, and the y spin is dropped, so the push
		// stays horizontal.
		if(otherP.rigidbody != null)
		{
			Vector3 knockbackForce = new Vector3 (otherP.rigidbody.angularVelocity.x, 0, otherP.rigidbody.angularVelocity.z);
			rigidbody.AddForce(knockbackForce * knockback);
		}
	}

	public Player2Controller()
	{
		this.forceSize = 200.0F;
		this.knockback = 700.0F;
		this.keyControls = true;
	}
	
	void FixedUpdate()
	{
		Vector3 movement = Vector3.zero;
		
		// Keys take priority when both flags are set, and keyControls starts true, so joystick
		// input is read only after it is cleared.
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
		
		if(Input.GetKey("a"))
		{
			moveLeft = 1.0f;
		}
		if(Input.GetKey("d"))
		{
			moveRight = 1.0f;
		}
		if(Input.GetKey("w"))
		{
			moveUp = 1.0f; 
		}
		if(Input.GetKey("s"))
		{
			moveDown = 1.0f;
		}
		
		return new Vector3 (moveRight - moveLeft, 0.0f, moveUp - moveDown);
	}
	
	Vector3 joyStickMovement()
	{
		float moveVert = Input.GetAxis ("Vertical");
		float moveHor = Input.GetAxis ("Horizontal");
		
		return new Vector3 (moveHor, 0.0f, moveVert);
	}
	
}
