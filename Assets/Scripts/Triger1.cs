/*
 * Entering any trigger on this object ends the level. Progress is raised to the next scene index
 * if that is higher, and then that scene loads; from the last scene it returns to scene 0.
 */
using UnityEngine;

public class Triger1 : MonoBehaviour
{
	void OnTriggerEnter()
	{
		if( Application.loadedLevel < Application.levelCount-1 )
		{
			if( PlayerPrefs.HasKey("Текущий уровень Lite") )
			{
				int reloadlvl = PlayerPrefs.GetInt("Текущий уровень Lite");
				
				if( reloadlvl < Application.loadedLevel+1)
				{
					reloadlvl = Application.loadedLevel + 1;
					PlayerPrefs.SetInt("Текущий уровень Lite",reloadlvl);
				}
			}
			else
			{
				PlayerPrefs.SetInt("Текущий уровень Lite",Application.loadedLevel + 1);
			}

			Application.LoadLevel( Application.loadedLevel + 1 );
		}
		else
		{
			Application.LoadLevel( 0 );
		}
	}
}
