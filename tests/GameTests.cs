/*
 * Drives the labyrinth game end to end through Program's text commands and checks the screen lines
 * it returns. The constructor clears the static state that the stub and host keep between tests
 * (saved prefs, input axes, tilt, device type, screen height), then calls Program.Start, which
 * reloads the menu and returns the start screen. Play feeds commands in order and returns only the
 * last screen, so earlier commands act as setup.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Prefs key holding the furthest level reached; tests write it to unlock levels and read it
	/// after a finish.
	/// </summary>
	const string reached = "Текущий уровень Lite";
	string start;

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Input.axes.Clear();
		Input.acceleration = Vector3.zero;
		SystemInfo.deviceType = DeviceType.Desktop;
		Screen.height = 600;
		start = Program.Start();
	}

	static string Play( params string[] commands )
	{
		string line = null;
		foreach( string c in commands )
		{
			line = Program.Command( c );
		}
		return line;
	}

	static Vector3 Ball()
	{
		return GameObject.Find( "ball" ).transform.position;
	}

	[Fact]
	public void MainMenuAndAbout()
	{
		Assert.Equal( "level 0: [Play] [About game] [Full game]", start );
		Assert.Equal( "level 0: 1) To load the last open level, press <Current>. 2) You can not load level after the current level. 3) To switch the camera press on labyrinth. [Back]", Play( "click About game" ) );
		Assert.Equal( start, Play( "click Back" ) );
	}

	[Fact]
	public void FullGameOpensStorePage()
	{
		StringWriter output = new StringWriter();
		// Captures what the stub's OpenURL prints.
		Console.SetOut( output );
		Play( "click Full game" );
		Assert.Equal( "https://play.google.com/store/apps/details?id=com.PelleRix.Labyrinth", output.ToString().Trim() );
	}

	[Fact]
	public void LevelSelectOpensOnlyReachedLevels()
	{
		string list = Play( "click Play" );
		// With nothing saved, only Level 1 is open, so clicking Level 2 or a starred level leaves
		// this list unchanged.
		Assert.Equal( "level 0: [Current] [Level 1] [Level 2] [Level 3] [Level 4] [Level 5*] [Level 6*] [Level 7*] [Level 8*] [Level 9*] [Level 10*] [Level 11*] [Level 12*] [Back] * available in full version", list );
		Assert.Equal( list, Play( "click Level 2" ) );
		Assert.Equal( list, Play( "click Level 5*" ) );
		Assert.Equal( start, Play( "click Back" ) );
		// With 3 saved, Level 4 stays locked and Current loads level 3.
		PlayerPrefs.SetInt( reached, 3 );
		Assert.Equal( list, Play( "click Play", "click Level 4" ) );
		Assert.StartsWith( "level 3 ", Play( "click Current" ) );
		Program.Start();
		Assert.StartsWith( "level 1 ", Play( "click Play", "click Level 1" ) );
	}

	[Fact]
	public void BallFollowsKeysOnDesktopAndTiltOnPhone()
	{
		Play( "click Play", "click Level 1", "keys 1 0", "run 5" );
		Assert.True( Ball().x > 0 && Ball().z == 0 );
		Program.Start();
		// Keys 1 0 from the first half is still in Input.axes, so the ball staying at zero also
		// shows that keys are not read on a handheld, and that a tilt of 0.1 moves nothing.
		Play( "tilt 0.1 0.1", "click Play", "click Level 1", "run 5" );
		Assert.Equal( Vector3.zero, Ball() );
		Play( "tilt 0.1 0.2", "run 5" );
		Assert.True( Ball().z > 0 && Ball().x == 0 );
	}

	[Fact]
	public void FinishOpensNextLevelAndSavesIt()
	{
		Assert.StartsWith( "level 2 ", Play( "click Play", "click Level 1", "keys 0 1", "run 40" ) );
		Assert.Equal( 2, PlayerPrefs.GetInt( reached ) );
	}

	[Fact]
	public void FinishKeepsFurthestLevelAndLastGoesToMenu()
	{
		PlayerPrefs.SetInt( reached, 3 );
		Assert.StartsWith( "level 2 ", Play( "click Play", "click Level 1", "keys 0 1", "run 40" ) );
		Assert.Equal( 3, PlayerPrefs.GetInt( reached ) );
		// Keys 0 1 is still held, so the test expects 200 more frames to carry the ball past the
		// last labyrinth and back to the menu.
		Assert.Equal( start, Play( "run 200" ) );
	}

	[Fact]
	public void MenuFromLevelAndBack()
	{
		PlayerPrefs.SetInt( reached, 2 );
		Play( "click Play", "click Level 2", "keys 1 0", "run 10" );
		Screen.height = 300;
		Play( "run 1" );
		Assert.Equal( 16, GUI.skin.button.fontSize );
		Vector3 at = Ball();
		Assert.Equal( "level 0: [Back] [New game] [About game] [Full game]", Play( "click Menu" ) );
		Assert.StartsWith( "level 2 ", Play( "keys 0 0", "click Back" ) );
		// Back resumes from the position kept before the menu; keys are released first, and the
		// test allows 0.2 of drift along x.
		Assert.InRange( Ball().x, at.x, at.x + 0.2f );
		Assert.Equal( start, Program.Start() );
		// New game leads to the level list, and Level 1 chosen from there starts at the origin.
		Assert.StartsWith( "level 1 ", Play( "click Play", "click Level 2", "click Menu", "click New game", "click Level 1" ) );
		Assert.Equal( Vector3.zero, Ball() );
	}

	[Fact]
	public void LabyrinthClickSwitchesCamera()
	{
		Assert.EndsWith( "camera main: [Menu]", Play( "click Play", "click Level 1" ) );
		Assert.EndsWith( "camera top: [Menu]", Play( "maze" ) );
		Assert.True( GameObject.Find( "top" ).GetComponent<Camera>().enabled );
		Assert.EndsWith( "camera main: [Menu]", Play( "maze" ) );
	}
}
