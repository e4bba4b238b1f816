/*
 * Rolls the player's rigidbody with physics force. On desktop it uses the keyboard axes; on other
 * devices it uses tilt measured against the reading captured at Start.
 */
using UnityEngine;

public class PlrCntrlr : MonoBehaviour
{
	float speed = 1000;
	float speedAc = 21;
	float sensH = 10;
	float sensV = 10;
	float smooth = 0.5f;

	Vector3 zeroAc;
	Vector3 curAc;
	float GetAxisV;
	float GetAxisH;

	private void Start()
	{
		ResetAxes();
	}

	void Update ()
	{

	}
	
	private void FixedUpdate()
	{
		if( SystemInfo.deviceType == DeviceType.Desktop )
		{
			float moveHorizontal = Input.GetAxis("Horizontal");
			float moveVertical = Input.GetAxis("Vertical");
			
			Vector3 movement = new Vector3 (moveHorizontal, 0.0f, moveVertical);

			rigidbody.AddForce (movement * speed * Time.deltaTime);
		}
		else
		{
			// Tilt is low-pass filtered toward the reading minus the Start baseline, closing 0.04
			// of the gap per default 0.02 s step. After scaling by 10 and clamping, a tilt of 0.1
			// already gives the full force of 21.
			curAc = Vector3.Lerp( curAc, Input.acceleration-zeroAc, Time.deltaTime/smooth );

			GetAxisV =  Mathf.Clamp (curAc.y * sensV, -1, 1);
			GetAxisH = Mathf.Clamp (curAc.x * sensH, -1, 1);

			Vector3 movement = new Vector3 (GetAxisH, 0.0f, GetAxisV);

			rigidbody.AddForce (movement * speedAc);
		}
	}

	private void ResetAxes()
	{
		zeroAc = Input.acceleration;
		curAc = Vector3.zero;
	}
}
