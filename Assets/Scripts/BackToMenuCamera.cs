/*
 * Draws a small Menu button in the bottom-left corner. Pressing it stores the current scene index,
 * the player position and a return flag in PlayerPrefs, then loads scene 0, where Menu reads that
 * flag to offer a Back button.
 */
using UnityEngine;


public class BackToMenuCamera : MonoBehaviour
{
	int OpenedLevel;
	Vector3 Coordinates;
	public GameObject Player;

	void OnGUI()
	{
		// Row height is a fourteenth of the screen height after a margin. For example, a 580 px
		// screen gives 40 and font size 24, while heights of 50 or more keep the previous font
		// size.
		int comh = (Screen.height - 20)/14;
		int comw = (Screen.width - 20 - 20)/3;
		GUI.BeginGroup( new Rect( 0, Screen.height - comh, comw/2, Screen.height ) );

		GUI.backgroundColor = Color.Lerp( Color.blue, Color.black, Time.time );
		GUI.contentColor = Color.white;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;

		if( comh >= 0 && comh < 10 )
		{
			GUI.skin.button.fontSize = 8;
		}
		if( comh >= 10 && comh < 20 )
		{
			GUI.skin.button.fontSize = 12;
		}
		if( comh >= 20 && comh < 30 )
		{
			GUI.skin.button.fontSize = 16;
		}
		if( comh >= 30 && comh < 40 )
		{
			GUI.skin.button.fontSize = 20;
		}
		if( comh >= 40 && comh < 50 )
		{
			GUI.skin.button.fontSize = 24;
		}

		if( GUI.Button ( new Rect(0, 0, comw/2, comh), "Menu" ) )
		{
			OpenedLevel = Application.loadedLevel;
			Coordinates = Player.transform.position;
			PlayerPrefs.SetInt( "Открытый уровень Lite", OpenedLevel );
			PlayerPrefs.SetFloat( "X", Coordinates.x );
			PlayerPrefs.SetFloat( "Y", Coordinates.y );
			PlayerPrefs.SetFloat( "Z", Coordinates.z );
			PlayerPrefs.SetInt( "Активный возврат Lite", 1 );
			Application.LoadLevel( 0 );
		}

		GUI.EndGroup();
	}
}
