/*
 * Checks each level's win rules and the hint each set of parking zones gives. Hint leaves every
 * zone before entering the listed ones, so only the zones named count, and Level opens the
 * chooser, picks a column by x and starts the attempt.
 */
using Xunit;

public class ParkingTests
{
	const string Won = "You have done it in";

	/// <summary>
	/// Exits all four zones first; with no zones given, the vehicle ends up in none.
	/// </summary>
	static string Hint(Game game, params string[] zones)
	{
		foreach (string zone in new[] { "Cube1", "Cube2", "Cube3", "Cube4" })
			game.Do("exit " + zone);
		foreach (string zone in zones)
			game.Do("enter " + zone);
		return game.Do("frames 1").Show();
	}

	/// <summary>
	/// x 200 picks parallel parking and x 1000 the truck; the reverse level is the one loaded at
	/// the start.
	/// </summary>
	static Game Level(int column) => new Game().Do("click 640 590", "frames 2", $"click {column} 300", "frames 2").Accept();

	[Fact]
	public void ReverseParkingCountsDownHintsAndWinsFacingTheTarget()
	{
		var game = new Game().Accept().Do("wait 10");
		Assert.Contains("\"Left:50 s\"", game.Show());
		// After 49.5 s in all the hint warns of the last seconds.
		game.Do("wait 39.5");
		Assert.Contains("\"less than 10s left\"", game.Show());

		// Nose first: no win, whatever the zones.
		game.Do("pose 120 0.76 80 180");
		Assert.Contains("\"Make a reverse parking!\"", Hint(game, "Cube1", "Cube2", "Cube3", "Cube4"));
		Assert.DoesNotContain(Won, game.Show());

		game.Do("pose 120 0.76 80 0");
		// Each pair of zones points to the side still missing; three zones ask to straighten.
		Assert.Contains("\"Move closer to red car\"", Hint(game, "Cube2", "Cube3"));
		Assert.Contains("\"Move closer to yellow car\"", Hint(game, "Cube1", "Cube4"));
		Assert.Contains("\"Move to back\"", Hint(game, "Cube3", "Cube4"));
		Assert.Contains("\"Move to front\"", Hint(game, "Cube1", "Cube2"));
		Assert.Contains("\"Park a car straight\"", Hint(game, "Cube1", "Cube2", "Cube3"));
		// Ten degrees off the target is not parked.
		game.Do("pose 120 0.76 80 10");
		Assert.DoesNotContain(Won, Hint(game, "Cube1", "Cube2", "Cube3", "Cube4"));
		game.Do("pose 120 0.76 80 0");
		Assert.Contains("box [390,150,500,420] \"You have done it in 50s\"", Hint(game, "Cube1", "Cube2", "Cube3", "Cube4"));
	}

	[Fact]
	public void ParallelParkingWinsOnTheFourZonesAtAnyAngle()
	{
		var game = Level(200);
		Assert.Contains("\"Move closer to middle of road\"", Hint(game, "Cube1", "Cube2"));
		Assert.Contains("\"Move closer to edge of road\"", Hint(game, "Cube3", "Cube4"));
		Assert.Contains("\"Move closer to RED car\"", Hint(game, "Cube2", "Cube4"));
		Assert.Contains("\"Move closer to YELLOW car\"", Hint(game, "Cube1", "Cube3"));
		Assert.Contains("\"Park a car straight\"", Hint(game, "Cube1", "Cube4"));
		// On the parallel level a yaw of 135 still wins.
		game.Do("pose 137 1.464 90 135");
		Assert.Contains(Won, Hint(game, "Cube1", "Cube2", "Cube3", "Cube4"));
	}

	[Fact]
	public void TruckParkingNeedsTheTrailerInTheCheckerAndEndsOnAContact()
	{
		var game = Level(1000);
		// The truck level allows 180 s, and the checker is on only while Cube3 is entered.
		Assert.Contains("\"Left:180 s\"", game.Show());
		Assert.Contains("checker:on", Hint(game, "Cube3"));
		Assert.Contains("checker:off", Hint(game));

		game.Do("pose 650 87.39 940 0");
		Assert.Contains("\"Move to back\"", Hint(game, "Cube1", "Cube2"));
		// The truck wins on Cube1, Cube2 and Cube4, without Cube3.
		Assert.Contains(Won, Hint(game, "Cube1", "Cube2", "Cube4"));

		// The trailer's contact detector ends the attempt.
		game = Level(1000).Do("on Col_detecter", "frames 2");
		Assert.Contains("\"Car Damaged\"", game.Show());
	}
}
