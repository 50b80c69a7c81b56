/*
 * Checks the start menu's buttons, the pause menu keeping the remaining time, and the level
 * chooser: its three columns, its audio pause, the level loaded on a click, and the best time
 * shown under each level. Clicks hit the rectangles the menu shows, given as x, y, width and
 * height.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// The chooser's heading, across the whole 1280 by 720 screen.
	/// </summary>
	const string Chooser = "box [0,10,1280,720] \"Choose the level:\"";

	[Fact]
	public void AcceptingTheChallengeStartsTheAttemptAndExitQuits()
	{
		var game = new Game();
		string menu = game.Show();
		Assert.Contains("box [340,5,600,50] \"Make a Reverse parking in minute\"", menu);
		// Clicks at 640 500, 640 590 and 640 680 fall inside these three buttons, which span y 460
		// to 540, 550 to 630 and 640 to 720.
		Assert.Contains("button [350,460,580,80] \"Accept challenge!\"", menu);
		Assert.Contains("button [350,550,580,80] \"Other Levels\"", menu);
		Assert.Contains("button [350,640,580,80] \"Exit\"", menu);

		string hud = game.Accept().Show();
		Assert.Contains("\"Park between Yellow and RED car\"", hud);
		Assert.Contains("\"Left:60 s\"", hud);
		Assert.DoesNotContain("Accept challenge!", hud);

		game = new Game();
		game.Do("click 640 680", "frames 1");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void PauseKeepsTheTimeAndResumeGoesOn()
	{
		var game = new Game().Accept();
		// The pause button is pressed after 2 s and 3 s more pass while paused.
		game.Do("wait 2", "touch 1 1180 640", "frames 1", "release 1", "wait 3");
		string paused = game.Show();
		Assert.Contains("\"Resume\"", paused);
		Assert.DoesNotContain("Left:", paused);

		// A touch on the pause button while the menu shows changes nothing.
		game.Do("touch 2 1180 640", "frames 1", "release 2", "frames 1");
		Assert.Contains("\"Resume\"", game.Show());

		// Resume sits where Accept was; only the 2 s before the pause count, so 58 s are left.
		game.Do("click 640 500", "frames 1");
		Assert.Contains("\"Left:58 s\"", game.Show());
	}

	[Fact]
	public void ChooserClosesOnTheLoadedLevelAndLoadsAnother()
	{
		var game = new Game();
		// The chooser's columns span x 0 to 416, 431 to 847 and 858 to 1274, so clicks at x 200,
		// 640 and 1000 pick parallel, reverse and truck parking.
		game.Do("click 640 590", "frames 2");
		string chooser = game.Show();
		Assert.Contains(Chooser, chooser);
		Assert.Contains("box [0,80,416,60] \"Parallel parking\"", chooser);
		Assert.Contains("box [431,80,416,60] \"Reverse parking\"", chooser);
		Assert.Contains("box [858,80,416,60] \"Truck parking\"", chooser);
		Assert.Contains("box [431,576,416,70] \"Your best:\\n-\"", chooser);
		// Audio is paused while the chooser shows and resumes when it closes.
		Assert.Contains("audio paused True", chooser);

		// The level already loaded just closes the chooser.
		game.Do("click 640 300", "frames 2");
		string menu = game.Show();
		Assert.Contains("\"Accept challenge!\"", menu);
		Assert.Contains("level unitycar222", menu);
		Assert.Contains("audio paused False", menu);

		// The first frame after picking the truck shows the loading text, the next the truck
		// level's menu.
		game.Do("click 640 590", "frames 1", "click 1000 300", "frames 1");
		Assert.Contains("\"Loading...\"", game.Show());
		game.Do("frames 1");
		Assert.Contains("box [340,5,600,50] \"Reverse truck parking in 3 minute\"", game.Show());
	}

	[Fact]
	public void ChooserShowsEachLevelsBestTimeUnderItsOwnColumn()
	{
		var game = new Game().Accept();
		game.Do("wait 7", "pose 120 0.76 80 0").Park();
		// Opens the chooser from the end box after a 7s win.
		game.Do("click 640 430", "frames 1");
		string chooser = game.Show();
		// Each best time shows under its own level's column, with a dash where there is none yet.
		Assert.Contains("box [431,576,416,70] \"Your best:\\n7s\"", chooser);
		Assert.Contains("box [0,576,416,70] \"Your best:\\n-\"", chooser);

		// Picks parallel parking at x 200; its 9s best then sits under the first column while
		// reverse keeps 7s.
		game.Do("click 200 300", "frames 1").Accept();
		game.Do("wait 9").Park();
		game.Do("click 640 430", "frames 1");
		chooser = game.Show();
		Assert.Contains("box [0,576,416,70] \"Your best:\\n9s\"", chooser);
		Assert.Contains("box [431,576,416,70] \"Your best:\\n7s\"", chooser);
	}
}
