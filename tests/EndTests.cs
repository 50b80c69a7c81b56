/*
 * Checks how an attempt ends: the end box after a park, a timeout or a crash, the best time kept
 * in PlayerPrefs under one key per level, how often the interstitial shows, the intro's preview
 * poses, and the trigger zones. Each test starts from a fresh Game, but the steps inside a test
 * run on one game, so each assertion relies on the state the steps before it left.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class EndTests
{
	/// <summary>
	/// The vehicle line shown once an attempt has started or been replayed.
	/// </summary>
	const string Start = "vehicle at (135.84, 0.76, 73.5) yaw 256.3";
	/// <summary>
	/// Clicks the end box's replay button.
	/// </summary>
	const string Replay = "click 640 330";

	/// <summary>
	/// Waits the given seconds, poses the vehicle facing the target at yaw 0 and enters all four
	/// zones, so Win(game, 7) ends with "You have done it in 7s".
	/// </summary>
	static Game Win(Game game, float seconds) =>
		game.Do($"wait {seconds}", "pose 120 0.76 80 0").Park();


	[Fact]
	public void EndScreenComparesWithTheBestTimeAndSavesIt()
	{
		var game = Win(new Game().Accept(), 7);
		Assert.Contains("box [390,150,500,420] \"You have done it in 7s\"", game.Show());
		// The first win doesn't save its time yet; the key still reads 0.
		Assert.Equal(0, PlayerPrefs.GetInt("timeLeft1"));

		// Replay saves the time and starts again from the start with the full time.
		game.Do(Replay, "frames 1");
		Assert.Equal(7, PlayerPrefs.GetInt("timeLeft1"));
		Assert.Contains("\"Left:60 s\"", game.Show());
		Assert.Contains(Start, game.Show());

		// With 7 kept as best, a 3s win reports a new time; a slower 5s win after it names the
		// best, and the key keeps 3.
		Assert.Contains("\"You have done it faster! \\n Your new time is 3s\"", Win(game, 3).Show());
		game.Do(Replay, "frames 1");
		Assert.Contains("\"You have done it in 5s\\n Your best result is  3s\"", Win(game, 5).Show());
		Assert.Equal(3, PlayerPrefs.GetInt("timeLeft1"));

		// 61 seconds runs past the 60 s limit; a hit on the red car ends the attempt as damaged.
		game.Do(Replay, "frames 1", "wait 61");
		Assert.Contains("box [390,150,500,420] \"Time is over\"", game.Show());
		game.Do(Replay, "frames 1", "hit red_car", "frames 1");
		Assert.Contains("\"Car Damaged\"", game.Show());

		// The truck's time goes under its own key, saved by Exit, which quits.
		game = new Game().Do("click 640 590", "frames 2", "click 1000 300", "frames 2").Accept();
		// Four seconds into the truck level, a win whose end box Exit button is at 640 525.
		game.Do("wait 4", "pose 650 87.39 940 0", "enter Cube1", "enter Cube2", "enter Cube3", "frames 1", "click 640 525", "frames 1");
		Assert.Equal(4, PlayerPrefs.GetInt("timeLeft3"));
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void InterstitialShowsOnTheSecondCrashAndAfterATimeoutOrAWin()
	{
		var game = new Game().Accept();
		// Counts the interstitial lines printed while the commands run.
		int Shown(params string[] commands) => Regex.Matches(game.Print(commands), "Interstitial shown").Count;

		// The first crash shows no ad, the second shows one.
		Assert.Equal(0, Shown("hit red_car", "frames 2"));
		Assert.Equal(1, Shown(Replay, "frames 1", "hit red_car", "frames 2"));
		// A new ad was requested after the show, so the next one shows too.
		Assert.Equal(1, Shown(Replay, "frames 1", "wait 61"));
		Assert.Equal(1, Shown(Replay, "frames 1", "wait 1", "pose 120 0.76 80 0", "enter Cube1", "enter Cube2", "enter Cube3", "enter Cube4", "frames 2"));
		Assert.Contains("You have done it", game.Show());
	}

	[Fact]
	public void IntroAlternatesPreviewPosesUntilTheStart()
	{
		// Ten frames in, the intro shows the first preview pose; 45 frames later the second, and
		// 30 after that the first again.
		var game = new Game().Do("frames 10");
		Assert.Equal("vehicle at (147, 0.76, 76.29) yaw 249.3", game.Line("vehicle"));
		game.Do("frames 45");
		Assert.Equal("vehicle at (115.18, 0.73, 82.26) yaw 180", game.Line("vehicle"));
		game.Do("frames 30");
		Assert.Equal("vehicle at (147, 0.76, 76.29) yaw 249.3", game.Line("vehicle"));
		// Once accepted, two seconds put the vehicle at the start pose.
		game.Accept().Do("wait 2");
		Assert.Equal(Start, game.Line("vehicle"));
	}

	[Fact]
	public void ZonesPutTheVehicleBackAndSwitchTheirObjects()
	{
		// Entering the restrict zone puts the vehicle back at the start, with the level's hint and
		// the full time.
		var game = new Game().Accept().Do("wait 5", "pose 1 2 3 4", "enter restrict", "frames 1");
		string back = game.Show();
		Assert.Contains(Start, back);
		Assert.Contains("\"Let's park a car\"", back);
		Assert.Contains("\"Left:60 s\"", back);

		// Each zone switches its objects on enter and back on exit.
		game.Do("enter camera_back", "frames 1");
		Assert.Contains("text:off text2:off", game.Show());
		game.Do("exit camera_back", "frames 1");
		Assert.Contains("text:on text2:on", game.Show());
		game.Do("enter second_camera_trigger", "frames 1");
		Assert.Contains("second_camera_change:on", game.Show());
		game.Do("exit second_camera_trigger", "frames 1");
		Assert.Contains("second_camera_change:off", game.Show());

		// On the truck level the restrict zone gives the truck's hint.
		game = new Game().Do("click 640 590", "frames 2", "click 1000 300", "frames 2").Accept();
		game.Do("enter restrict", "frames 1");
		Assert.Contains("\"Let's park this big truck\"", game.Show());
	}
}
