using System.Linq;
using UnityEngine;
using Xunit;

public class CameraTests
{
	const string Follow = "camera SmoothLookAt target Car distance 4.5 height 1.8 yaw 0 driverView False";
	const string Rear = "camera FixedTo target Fixed_Camera_2 distance 0 height 0 yaw 0 driverView False";
	const string Driver = "camera FixedTo target Fixed_Camera_Driver_View distance 0 height 0 yaw 0 driverView True";

	static string Camera(Game game) => game.Line("camera");

	[Fact]
	public void EachLevelStartsWithItsViewAndTheKeyCyclesViews()
	{
		var game = new Game();
		// The follow distance is the car body's length: the wheel's collider is left out.
		Assert.Equal(Follow, Camera(game));
		game.Do("key C", "frames 1");
		Assert.Equal(Rear, Camera(game));
		// View 0 leaves the view as it was.
		game.Do("key C", "frames 1");
		Assert.Equal(Rear, Camera(game));
		game.Do("key C", "frames 1");
		Assert.Equal(Driver, Camera(game));
		game.Do("key C", "frames 1");
		Assert.Equal(Follow, Camera(game));

		// Starting the attempt sets the start view again.
		game.Do("key C", "frames 1").Accept();
		Assert.Equal(Follow, Camera(game));

		game = new Game().Do("click 640 590", "frames 2", "click 1000 300", "frames 2");
		Assert.Equal(Driver, Camera(game));
		// The truck's fuel tank is left out of its size too.
		game.Do("key C", "frames 1");
		Assert.Equal("camera SmoothLookAt target Truck distance 7 height 2.8 yaw 0 driverView False", Camera(game));
	}

	[Fact]
	public void SetCameraGivesTheSideOrbitAndMapViews()
	{
		var game = new Game();
		var rig = Engine.objects.Select(o => o.GetComponent<CarCamerasController>()).First(c => c != null);
		Transform car = Engine.objects.First(o => o.name == "Car").transform;

		rig.SetCamera(5, car, false);
		Assert.Equal("camera SmoothLookAt target Car distance 4.5 height 2.25 yaw 90 driverView False", Camera(game));
		// An orbit distance inside the limits is kept; one outside them is set to 5.
		rig.SetCamera(6, car, false);
		Assert.StartsWith("camera MouseOrbit target Car distance 4.5", Camera(game));
		rig.SetCamera(4, car, false);
		rig.SetCamera(6, car, false);
		Assert.StartsWith("camera MouseOrbit target Car distance 5", Camera(game));
		rig.SetCamera(7, car, false);
		Assert.StartsWith("camera Map target Car distance 0", Camera(game));
		// The map view doesn't take the C key.
		game.Do("key C", "frames 1");
		Assert.StartsWith("camera Map", Camera(game));
	}

	[Fact]
	public void ReverseLightGivesTheRearViewAndBlinkingCones()
	{
		var game = new Game().Accept();
		game.Do("on light2", "frames 1");
		string reversing = game.Show();
		Assert.Contains(Rear, reversing);
		Assert.Contains("cones 1:off 2:off 3:off 4:off 5:on 6:on", reversing);
		game.Do("frames 20");
		Assert.Contains("cones 1:on 2:on 3:on 4:on 5:on 6:on", game.Show());
		game.Do("frames 10");
		Assert.Contains("cones 1:off 2:off 3:off 4:off 5:on 6:on", game.Show());

		game.Do("off light2", "frames 1");
		string forward = game.Show();
		Assert.Contains(Follow, forward);
		Assert.Contains("cones 1:off 2:off 3:off 4:off 5:off 6:off", forward);

		// While the arrow is hidden the view stays.
		game.Do("off text", "on light2", "frames 1");
		Assert.Contains(Follow, game.Show());
	}
}
