// The host's part, as Unity plays it: builds the scenes out of the scripts and runs frames on typed commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Prints the first screen, then answers each typed line with one screen line, until input
	/// ends.
	/// </summary>
	public static void Main()
	{
		Console.WriteLine( Start() );
		string line;
		while( (line = Console.ReadLine()) != null )
		{
			Console.WriteLine( Command( line ) );
		}
	}

	public static string Start()
	{
		// Index 0 is the menu and 1 to 4 are labyrinths, so loadedLevel doubles as the level
		// number; LoadLevel only marks the scene as pending.
		Application.scenes = new Action[] { MainMenu, Labyrinth, Labyrinth, Labyrinth, Labyrinth };
		Application.LoadLevel( 0 );
		return Run( 2 );
	}

	public static string Command( string line )
	{
		string[] words = line.Split( ' ' );
		switch( words[0] )
		{
			case "click":
				// Takes the text after "click" and trims it, so "click Level 5*" gives "Level 5*";
				// the next matching GUI.Button consumes it.
				GUI.clicked = line.Substring( 5 ).Trim();
				break;
			case "maze":
				GameObject.Find( "maze" )?.SendMessage( "OnMouseDown" );
				break;
			case "keys":
				// Axes stay set for every later frame until the next keys command.
				Input.axes["Horizontal"] = Number( words[1] );
				Input.axes["Vertical"] = Number( words[2] );
				break;
			case "tilt":
				SystemInfo.deviceType = DeviceType.Handheld;
				Input.acceleration = new Vector3( Number( words[1] ), Number( words[2] ), 0 );
				break;
			case "run":
				return Run( (int)Number( words[1] ) );
		}
		// A command takes effect in the first frame; any scene it loads is built at that frame's
		// end and draws its GUI in the second.
		return Run( 2 );
	}

	static string Run( int frames )
	{
		for( int i = 0; i < frames; i++ )
		{
			Application.Frame();
			GameObject ball = GameObject.Find( "ball" );
			GameObject finish = GameObject.Find( "finish" );
			if( ball != null )
			{
				Vector3 d = ball.transform.position - finish.transform.position;
				// A squared distance under 0.25 means within 0.5 units: ball at (0, 0, 1.6) and
				// finish at (0, 0, 2) gives 0.16, which triggers.
				if( d.x*d.x + d.y*d.y + d.z*d.z < 0.25f )
				{
					finish.SendMessage( "OnTriggerEnter" );
				}
			}
		}
		return Show();
	}

	static string Show()
	{
		string s = "level " + Application.loadedLevel;
		GameObject ball = GameObject.Find( "ball" );
		if( ball != null )
		{
			Vector3 p = ball.transform.position;
			string camera = GameObject.Find( "main" ).GetComponent<Camera>().enabled ? "main" : "top";
			s += string.Format( CultureInfo.InvariantCulture, " ball ({0:0.00}, {1:0.00}, {2:0.00}) camera {3}", p.x, p.y, p.z, camera );
		}
		return s + ": " + string.Join( " ", GUI.screen );
	}

	static float Number( string s )
	{
		return float.Parse( s, CultureInfo.InvariantCulture );
	}

	static void MainMenu()
	{
		new GameObject( "menu" ).AddComponent<Menu>();
	}

	static void Labyrinth()
	{
		GameObject ball = new GameObject( "ball" );
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<PlrCntrlr>();
		Camera main = new GameObject( "main" ).AddComponent<Camera>();
		main.gameObject.AddComponent<BackToMenuCamera>().Player = ball;
		main.gameObject.AddComponent<LoadNewPosition>().Player = ball;
		Camera top = new GameObject( "top" ).AddComponent<Camera>();
		top.enabled = false;
		ChangeCamera maze = new GameObject( "maze" ).AddComponent<ChangeCamera>();
		maze.Camera1 = main;
		maze.Camera2 = top;
		GameObject finish = new GameObject( "finish" );
		finish.AddComponent<Triger1>();
		// Labyrinth runs after Frame has set loadedLevel, so level 1 puts the finish at z 2 and
		// level 4 at z 5.
		finish.transform.position = new Vector3( 0, 0, 1 + Application.loadedLevel );
	}
}
