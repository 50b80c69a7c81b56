using UnityEngine;

/// <summary>
/// The three levels' scenes, built in code in place of the engine's scene files: each holds what
/// the game's scripts look up or have assigned, with blank placeholder textures.
/// </summary>
public static class Levels
{
	public static void Register()
	{
		// The layer is registered before any level builds, because Build looks it up by name.
		Engine.RegisterLayer("Wheel");
		// Where the vehicle parks in each level, and the point it faces when parked.
		Engine.RegisterLevel("unitycar222", () => Build(false, new Vector3(120, 0.76f, 80)));
		// Only the third level builds the truck, with its trailer and fuel tank.
		Engine.RegisterLevel("secondScene", () => Build(false, new Vector3(137, 1.464f, 90)));
		Engine.RegisterLevel("third", () => Build(true, new Vector3(650, 87.39f, 940)));
	}

	static GameObject Make(string name, Transform parent = null)
	{
		var o = new GameObject(name);
		// A null parent leaves the object at the root.
		o.transform.parent = parent;
		return o;
	}

	static T Make<T>(string name, Transform parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

	static Collider Solid(string name, Vector3 size, Transform parent = null)
	{
		var c = Make<Collider>(name, parent);
		c.bounds = new Bounds(size);
		return c;
	}

	static GUITexture Button(string name, float x, float y, Rect inset = default)
	{
		var t = Make<GUITexture>(name);
		t.transform.position = new Vector3(x, y, 0);
		t.pixelInset = inset;
		t.texture = new Texture2D { name = name };
		return t;
	}

	static void Build(bool truck, Vector3 spot)
	{
		// Host.Show reads Spotlight1 to Spotlight6 by name, so these names and the count must
		// stay.
		for (int n = 1; n <= 6; n++)
			Make<Light>("Spotlight" + n).enabled = false;
		Make<Light>("indicator");
		// Host and the tests send enter and exit to these names. Each needs a Collider for
		// Host.Zone.
		foreach (string zone in new[] { "Cube1", "Cube2", "Cube3", "Cube4", "camera_back", "second_camera_trigger", "restrict", "third_camera" })
			Solid(zone, new Vector3(2, 2, 2));
		// The cars flank the spot 4 apart on x, and the target is 20 ahead on z. In the first
		// level the spot (120, 0.76, 80) gives yellow at 116, red at 124 and the target at (120,
		// 0.76, 100).
		Solid("yellow_car", new Vector3(2, 1.5f, 4.5f)).transform.position = spot - new Vector3(4, 0, 0);
		Solid("red_car", new Vector3(2, 1.5f, 4.5f)).transform.position = spot + new Vector3(4, 0, 0);
		var target = Make("parking_target").transform;
		target.position = spot + new Vector3(0, 0, 20);

		var vehicle = Make(truck ? "Truck" : "Car");
		vehicle.AddComponent<Rigidbody>();
		vehicle.AddComponent<Collider>().bounds = new Bounds(truck ? new Vector3(2.6f, 3.5f, 7) : new Vector3(2, 1.5f, 4.5f));
		Solid("wheel", new Vector3(0.7f, 0.7f, 0.3f), vehicle.transform).gameObject.layer = LayerMask.NameToLayer("Wheel");
		if (truck) Solid("fuel_tank", new Vector3(0.6f, 0.6f, 1.5f), vehicle.transform).gameObject.AddComponent<FuelTank>();
		Make("Fixed_Camera_1", vehicle.transform);
		Make("Fixed_Camera_2", vehicle.transform);
		Make("Fixed_Camera_Driver_View", vehicle.transform);
		var light2 = Make<Light>("light2", vehicle.transform).gameObject;

		var firtly = Make("firtly");
		var text = Make("text");
		var text2 = Make("text2");
		var checker = Make("checker");
		var detecter = Make("Col_detecter");
		var secondCamera = Make("second_camera_change");
		// These start inactive. The tests expect second_camera_change off at the start, and
		// switching Col_detecter on ends an attempt.
		foreach (var hidden in new[] { checker, detecter, secondCamera })
			hidden.SetActive(false);

		// x and y are fractions of the screen. MENU's corner at 0.9 and 0.85 of 1280 by 720 is
		// (1152, 612), and its 96 by 64 inset reaches (1248, 676), which holds the touch at (1180,
		// 640).
		var throttle = Button("throttle", 0.88f, 0.05f);
		var brake = Button("brake", 0.76f, 0.05f);
		var handbrake = Button("handbrake", 0.76f, 0.17f, new Rect(0, 0, 135, 58));
		var gearUp = Button("gear_up", 0.88f, 0.29f);
		var gearDown = Button("gear_down", 0.88f, 0.17f);
		var change4 = Button("change4", 0.02f, 0.85f);
		var pause = Button("MENU", 0.9f, 0.85f, new Rect(0, 0, 96, 64));

		// No other object may hold newcolide2, since Host finds the vehicle by it.
		var attempt = vehicle.AddComponent<newcolide2>();
		attempt.target = target;
		attempt.firtly = firtly;
		attempt.text = text;
		attempt.text2 = text2;
		attempt.checker = checker;
		attempt.Col_detecter = detecter;
		attempt.second_camera_change = secondCamera;
		attempt.change = throttle;
		attempt.change1 = brake;
		attempt.change2 = handbrake;
		attempt.change3 = gearUp;
		attempt.change4 = change4;
		attempt.change5 = gearDown;
		attempt.replay = new Texture2D { name = "replay" };
		if (truck)
		{
			var relay = vehicle.AddComponent<for_trailer>();
			relay.checker = checker;
			relay.Col_detecter = detecter;
			Solid("Scania Trailer", new Vector3(2.6f, 4, 12));
		}

		var controls = vehicle.AddComponent<MobileCarController>();
		controls.firtly = firtly;
		controls.throttleButton = new MobileCarController.TouchButton { texture = throttle };
		controls.brakeButton = new MobileCarController.TouchButton { texture = brake };
		controls.handbrakeButton = new MobileCarController.TouchButton { texture = handbrake };
		controls.gearUpButton = new MobileCarController.TouchButton { texture = gearUp };
		controls.gearDownButton = new MobileCarController.TouchButton { texture = gearDown };
		controls.steeringWheelTexture = new Texture2D { name = "steering_wheel" };
		vehicle.AddComponent<Drivetrain>();

		// Host.Show reads the first CarCameras, so this rig must be the only one.
		var rig = Make<CarCameras>("Main Camera");
		rig.mtarget = vehicle.transform;
		var cameras = rig.gameObject.AddComponent<CarCamerasController>();
		cameras.light2 = light2;
		cameras.firtly = firtly;
		cameras.text = text;
		cameras.change = throttle;
		cameras.MENU = pause;
		cameras.scr_1 = new Texture2D { name = "scr_1" };
		cameras.scr_2 = new Texture2D { name = "scr_2" };
		cameras.scr_3 = new Texture2D { name = "scr_3" };
	}
}
