/*
 * Clicking this object's collider swaps which of the two cameras is enabled.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour
{
	public Camera Camera1;
	public Camera Camera2;

	void OnMouseDown()
	{
		if( Camera1.enabled )
		{
			Camera1.enabled = false;
			Camera2.enabled = true;
		}
		else
		{
			Camera2.enabled = false;
			Camera1.enabled = true;
		}
	}
}
