using UnityEngine;
using Xunit;

public class GameTests
{
	const string reached = "Текущий уровень Lite";
	string start;

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Input.axes.Clear();
		Input.acceleration = Vector3.zero;
		SystemInfo.deviceType = DeviceType.Desktop;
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

	[Fact]
	public void FinishOpensNextLevelAndSavesIt()
	{
		Assert.StartsWith( "level 2 ", Play( "click Play", "click Level 1", "keys 0 1", "run 40" ) );
		Assert.Equal( 2, PlayerPrefs.GetInt( reached ) );
	}
}
