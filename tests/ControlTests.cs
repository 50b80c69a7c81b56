using Xunit;

public class ControlTests
{
	static string Car(Game game) => game.Line("car ");
	static string Wheel(Game game) => game.Line("texture ");

	[Fact]
	public void HeldButtonsGiveInputAndGearTapsShiftOnce()
	{
		var game = new Game();
		// Before the attempt starts no button gives input.
		game.Do("touch 1 1180 60", "frames 2", "release 1", "frames 1");
		Assert.Equal("car throttle 0 brake 0 steer 0 handbrake 0 gear 0", Car(game));

		game.Accept().Do("touch 1 1180 60", "touch 2 1040 60", "touch 3 1040 150", "frames 2");
		string held = game.Show();
		Assert.Contains("car throttle 1 brake 1 steer 0 handbrake 1 gear 0", held);
		Assert.Contains("guitexture throttle [1126.4,36,128,58] alpha 0.2", held);
		Assert.Contains("guitexture handbrake [972.8,122.4,135,58] alpha 0.2", held);
		game.Do("release 1", "release 2", "release 3", "frames 1");
		string lifted = game.Show();
		Assert.Contains("car throttle 0 brake 0 steer 0 handbrake 0 gear 0", lifted);
		Assert.Contains("guitexture throttle [1126.4,36,128,58] alpha 0.3", lifted);

		game.Do("touch 4 1190 230", "frames 5", "release 4", "frames 1");
		Assert.EndsWith("gear 1", Car(game));
		game.Do("touch 4 1190 150", "frames 1", "release 4", "frames 1");
		game.Do("touch 4 1190 150", "frames 1", "release 4", "frames 1");
		Assert.EndsWith("gear -1", Car(game));
		game.Do("touch 4 1190 150", "touch 5 1190 230", "frames 1", "release 4", "release 5", "frames 1");
		Assert.EndsWith("gear -1", Car(game));

		// While paused the buttons give no input.
		game.Do("touch 6 1180 640", "frames 1", "release 6", "touch 1 1180 60", "frames 2");
		Assert.Contains("throttle 0", Car(game));
	}

	[Fact]
	public void WheelTurnsWhenDraggedAndSpringsBack()
	{
		var game = new Game().Accept();
		// A drag that doesn't begin on the wheel doesn't turn it.
		game.Do("touch 1 600 400", "frames 1", "touch 1 380 295", "frames 2", "release 1", "frames 1");
		Assert.Equal("texture [130,280,290,290] \"steering_wheel\"", Wheel(game));

		// Dragged a quarter round to the right from the top of the wheel.
		game.Do("touch 1 275 400", "frames 1", "touch 1 380 295", "frames 2");
		Assert.Contains("turn 90", Wheel(game));
		Assert.Contains("steer 0.333", Car(game));
		// On round, it stops at 270.
		game.Do("touch 1 276 190", "frames 1", "touch 1 170 295", "frames 1", "touch 1 275 400", "frames 2");
		Assert.Contains("turn 270", Wheel(game));
		Assert.Contains("steer 1 ", Car(game));

		// Let go, it springs back 4 degrees a frame, though the GUI runs twice a frame, to 0 and stops there.
		game.Do("release 1", "frames 11");
		Assert.Contains("turn 234", Wheel(game));
		game.Do("wait 2");
		Assert.Equal("texture [130,280,290,290] \"steering_wheel\"", Wheel(game));
		Assert.Contains("steer 0 ", Car(game));

		// To the left it steers the other way.
		game.Do("touch 2 275 400", "frames 1", "touch 2 170 295", "frames 2");
		Assert.Contains("turn -90", Wheel(game));
		Assert.Contains("steer -0.333", Car(game));
	}
}
