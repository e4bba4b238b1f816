/*
 * Draws the main menu with immediate-mode GUI, switching through the window field between the
 * start screen, level selection and help text. It reads the progress value written by Triger1 to
 * decide which levels may load. It also reads the return flag and saved scene written by
 * BackToMenuCamera to offer a Back button. Choosing any working level on the selection screen
 * clears that flag, so Back reappears only after the next in-game Menu press.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	/* 1 - показывать основное окно
	 * 2 - показать окно с выбором уровней
	 * 3 - показать окно с описанием
	 */
	int window;

	void Start()
	{
		window = 1;//1 - основное окно
	}

	void OnGUI()
	{
		// Everything below is placed relative to this group, offset 10 px from the top-left. On an
		// 800 px wide screen comw is 780 and w is 253, so x = w+10 is the centre column and w*2+20
		// is the right column.
		GUI.BeginGroup( new Rect( 10, 10, Screen.width - 10, Screen.height - 10 ) );

		int comw = Screen.width - 20;//общая ширина
		int comh = Screen.height - 20;//общая высота
		int h = comh/14;//высота кнопки
		int w = (comw-20)/3;//ширина кнопки

		// Lerp clamps its factor, so the buttons fade from yellow to blue during the first second
		// and then stay blue.
		GUI.backgroundColor = Color.Lerp( Color.yellow, Color.blue, Time.time );
		GUI.contentColor = Color.white;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;

		// Font sizes follow the row height; heights of 50 or more match no branch and keep
		// whatever size the skin already had.
		if( h >= 0 && h < 10 )
		{
			GUI.skin.label.fontSize = 7;
			GUI.skin.button.fontSize = 5;
		}
		if( h >= 10 && h < 20 )
		{
			GUI.skin.label.fontSize = 9;
			GUI.skin.button.fontSize = 7;
		}
		if( h >= 20 && h < 30 )
		{
			GUI.skin.label.fontSize = 12;
			GUI.skin.button.fontSize = 10;
		}
		if( h >= 30 && h < 40 )
		{
			GUI.skin.label.fontSize = 17;
			GUI.skin.button.fontSize = 15;
		}
		if( h >= 40 && h < 50 )
		{
			GUI.skin.label.fontSize = 22;
			GUI.skin.button.fontSize = 20;
		}

		if( window == 1)
		{
			// When the return flag is 1 the start screen has four buttons, including Back;
			// otherwise it shows only Play, About game and Full game.
			if( PlayerPrefs.HasKey( "Активный возврат Lite" ) )
			{
				if( PlayerPrefs.GetInt( "Активный возврат Lite" ) == 1 )
				{
					if( GUI.Button( new Rect( w + 10, h*3, w, h*2 ), "Back" ) )
					{
						// Back loads the saved scene index but leaves the flag at 1; only the
						// level-selection buttons reset it.
						if( PlayerPrefs.HasKey( "Открытый уровень Lite" ) )
						{
							Application.LoadLevel( PlayerPrefs.GetInt( "Открытый уровень Lite" ) );	
						}
					}
					
					if( GUI.Button( new Rect( w + 10, h*6, w, h*2 ), "New game" ) )
					{
						window = 2;
					}
					
					if( GUI.Button( new Rect( w + 10, h*9, w, h*2 ), "About game" ) )
					{
						window = 3;
					}
					
					if( GUI.Button( new Rect( w + 10, h*12, w, h*2 ), "Full game" ) )
					{
						Application.OpenURL( "https://play.google.com/store/apps/details?id=com.PelleRix.Labyrinth" );
					}
				}
				else
				{
					if( GUI.Button( new Rect( w + 10, h*3, w, h*2 ), "Play" ) )
					{
						window = 2;
					}
				
					// h*11/2 is integer division before h is added, so with h = 40 the button sits
					// at 220 + 40 = 260, between the Play and Full game rows.
					if( GUI.Button( new Rect( w + 10, h*11/2+h, w, h*2 ), "About game" ) )
					{
						window = 3;
					}
					
					if( GUI.Button( new Rect( w + 10, h*10, w, h*2 ), "Full game" ) )
					{
						Application.OpenURL( "https://play.google.com/store/apps/details?id=com.PelleRix.Labyrinth" );
					}
				}
			}
			else
			{
				if( GUI.Button( new Rect( w + 10, h*3, w, h*2 ), "Play" ) )
				{
					window = 2;
				}
				
				if( GUI.Button( new Rect( w + 10, h*11/2+h, w, h*2 ), "About game" ) )
				{
					window = 3;
				}
				
				if( GUI.Button( new Rect( w + 10, h*10, w, h*2 ), "Full game" ) )
				{
					Application.OpenURL( "https://play.google.com/store/apps/details?id=com.PelleRix.Labyrinth" );
				}
			}
		}

		if( window == 2 )
		{
			// Current loads the highest unlocked scene stored as progress, or scene 1 if no
			// progress has been saved yet.
			if( GUI.Button( new Rect( w + 10, h*2-h/3, w, h*3/2 ), "Current" ) )
			{
				if( PlayerPrefs.HasKey( "Активный возврат Lite" ) && PlayerPrefs.GetInt( "Активный возврат Lite" ) == 1 )
				{
					// Resetting the flag hides the Back button the next time the menu opens,
					// because the chosen level replaces the saved one.
					PlayerPrefs.SetInt("Активный возврат Lite", 0);
				}
				if( PlayerPrefs.HasKey("Текущий уровень Lite") )
				{
					Application.LoadLevel(PlayerPrefs.GetInt("Текущий уровень Lite"));
				}
				else
				{
					Application.LoadLevel( 1 );
				}
			}
			
			// Level 1 loads unconditionally. Levels 2 to 4 load only when saved progress is at
			// least their number, and do nothing otherwise.
			if( GUI.Button( new Rect( 0, h*4-h/4, w, h*3/2 ), "Level 1" ) )
			{
				if( PlayerPrefs.HasKey( "Активный возврат Lite" ) && PlayerPrefs.GetInt( "Активный возврат Lite" ) == 1 )
				{
					PlayerPrefs.SetInt("Активный возврат Lite", 0);
				}
				Application.LoadLevel( 1 );
			}
			
			if( GUI.Button( new Rect( w + 10, h*4-h/3, w, h*3/2 ), "Level 2" ) )
			{
				if( PlayerPrefs.HasKey( "Активный возврат Lite" ) && PlayerPrefs.GetInt( "Активный возврат Lite" ) == 1 )
				{
					PlayerPrefs.SetInt("Активный возврат Lite", 0);
				}
				if( PlayerPrefs.HasKey("Текущий уровень Lite") )
				{
					int curlvl = PlayerPrefs.GetInt("Текущий уровень Lite");
					// For example, progress 3 unlocks Level 2 and Level 3, but a Level 4 press is
					// ignored.
					if( curlvl >= 2 )
					{
						Application.LoadLevel( 2 );
					}
				}
			}
			
			if( GUI.Button( new Rect( w*2 + 20, h*4-h/3, w, h*3/2 ), "Level 3" ) )
			{
				if( PlayerPrefs.HasKey( "Активный возврат Lite" ) && PlayerPrefs.GetInt( "Активный возврат Lite" ) == 1 )
				{
					PlayerPrefs.SetInt("Активный возврат Lite", 0);
				}
				if( PlayerPrefs.HasKey("Текущий уровень Lite") )
				{
					int curlvl = PlayerPrefs.GetInt("Текущий уровень Lite");
					if( curlvl >= 3 )
					{
						Application.LoadLevel( 3 );
					}
				}
			}
			
			if( GUI.Button( new Rect( 0, h*6-h/3, w, h*3/2 ), "Level 4" ) )
			{
				if( PlayerPrefs.HasKey( "Активный возврат Lite" ) && PlayerPrefs.GetInt( "Активный возврат Lite" ) == 1 )
				{
					PlayerPrefs.SetInt("Активный возврат Lite", 0);
				}
				if( PlayerPrefs.HasKey("Текущий уровень Lite") )
				{
					int curlvl = PlayerPrefs.GetInt("Текущий уровень Lite");
					if( curlvl >= 4 )
					{
						Application.LoadLevel( 4 );
					}
				}
			}
			
			if( GUI.Button( new Rect( w + 10, h*6-h/3, w, h*3/2 ), "Level 5*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( w*2 + 20, h*6-h/3, w, h*3/2 ), "Level 6*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( 0, h*8-h/3, w, h*3/2 ), "Level 7*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( w + 10, h*8-h/3, w, h*3/2 ), "Level 8*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( w*2 + 20, h*8-h/3, w, h*3/2 ), "Level 9*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( 0, h*10-h/3, w, h*3/2 ), "Level 10*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( w + 10, h*10-h/3, w, h*3/2 ), "Level 11*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( w*2 + 20, h*10-h/3, w, h*3/2 ), "Level 12*" ) )
			{
				
			}
			
			if( GUI.Button( new Rect( w + 10, h*12-h/3, w, h*3/2 ), "Back" ) )
			{
				window = 1;
			}

			GUI.Label( new Rect( 0, h*12+h/3, comw, h*3 ), "* available in full version" );
		}

		if( window == 3)
		{
			// The help screen shows three fixed text lines and a Back button to the start screen.
			GUI.Label( new Rect( 0, h*2, comw, h*3 ), "1) To load the last open level, press <Current>." );
			GUI.Label( new Rect( 0, h*5, comw, h*3 ), "2) You can not load level after the current level." );
			GUI.Label( new Rect( 0, h*8, comw, h*3 ), "3) To switch the camera press on labyrinth." );
			
			if( GUI.Button( new Rect( w + 10, h*12, w, h*3/2 ), "Back" ) )
			{
				window = 1;
			}
		}


		GUI.EndGroup();
	}
}
