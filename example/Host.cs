using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's host with the stand-in engine: builds the levels, runs the frame loop and
/// acts on the player's typed commands (and on the physics' part: zones, contacts, poses).
/// </summary>
public class Host
{
	/// <summary>
	/// Fixed step in seconds per frame. The wait command divides by it, so "wait 61" runs 3050
	/// frames.
	/// </summary>
	const float FrameTime = 0.02f;
	readonly TextWriter output;

	public Host(TextWriter output)
	{
		this.output = output;
		// The engine must start before levels register. Levels must register before the first
		// LoadLevel names one.
		Engine.Start(1280, 720, FrameTime, output);
		Levels.Register();
		Engine.LoadLevel("unitycar222");
		Engine.Frame();
	}

	/// <summary>Reads commands until input ends or the game quits.</summary>
	public void Run(TextReader input)
	{
		string line;
		// Quitting is checked before reading, so no line is consumed after the game quits.
		while (!Application.isQuitting && (line = input.ReadLine()) != null)
			Do(line);
	}

	/// <summary>
	/// Invariant culture, so "0.76" parses the same whatever the machine's locale.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// The vehicle is the one object holding newcolide2. First throws if there is none.
	/// </summary>
	GameObject Vehicle => Engine.objects.First(o => o.GetComponent<newcolide2>() != null);

	GameObject Named(string name) =>
		Engine.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);

	Collider Zone(string name) => Named(name).GetComponent<Collider>() ?? throw new ArgumentException(name + " has no collider");

	void Frames(int count)
	{
		for (int n = 0; n < count && !Application.isQuitting; n++)
			Engine.Frame();
	}

	/// <summary>Carries out one command line.</summary>
	public void Do(string line)
	{
		// Runs of spaces collapse, so the rest of the line rejoins with single spaces into an
		// object name.
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		string rest = string.Join(' ', w.Skip(1));
		try
		{
			switch (w[0])
			{
				case "frames": Frames(int.Parse(w[1])); break;
				case "wait": Frames((int)Math.Round(Number(w[1]) / FrameTime)); break;
				case "click": Engine.Click(Number(w[1]), Number(w[2])); break;
				case "touch": Engine.Touch(int.Parse(w[1]), Number(w[2]), Number(w[3])); break;
				case "release": if (!Engine.Release(int.Parse(w[1]))) throw new ArgumentException("finger " + w[1] + " is not down"); break;
				case "key": Engine.Key(Enum.Parse<KeyCode>(w[1], true)); break;
				// Zone and contact messages go straight to the vehicle, whatever its pose. The
				// named object must have a Collider.
				case "enter": Vehicle.SendMessage("OnTriggerEnter", Zone(rest)); break;
				case "exit": Vehicle.SendMessage("OnTriggerExit", Zone(rest)); break;
				case "hit": Vehicle.SendMessage("OnCollisionStay", new Collision(Zone(rest).gameObject)); break;
				case "pose":
					Vehicle.transform.position = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
					// Only yaw is set; pitch and roll go to zero.
					Vehicle.transform.eulerAngles = new Vector3(0, Number(w[4]), 0);
					break;
				case "on": Named(rest).SetActive(true); break;
				case "off": Named(rest).SetActive(false); break;
				case "show": Show(); break;
				default: throw new ArgumentException("unknown command " + w[0]);
			}
		}
		catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
		{
			output.WriteLine("error: " + e.Message);
		}
	}

	void Show()
	{
		output.WriteLine("level " + Application.loadedLevelName);
		foreach (Drawn d in Engine.screen)
			output.WriteLine(d);
		// Only enabled GUITextures on active objects are listed.
		foreach (GUITexture t in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<GUITexture>()))
			if (t != null && t.enabled)
				output.WriteLine($"guitexture {t.name} {t.screenRect} alpha {t.color.a:0.##}");
		CarCameras c = Engine.objects.Select(o => o.GetComponent<CarCameras>()).First(c => c != null);
		output.WriteLine($"camera {c.mycamera} target {c.target?.name ?? "-"} distance {c.distance:0.##} height {c.height:0.##} yaw {c.yawAngle:0.##} driverView {c.driverView}");
		GameObject vehicle = Vehicle;
		CarController car = vehicle.GetComponent<CarController>();
		// Adding 0f turns -0 into +0, so a centred wheel prints "0", not "-0".
		output.WriteLine($"car throttle {car.throttle:0.##} brake {car.brake:0.##} steer {car.steer + 0f:0.###} handbrake {car.handbrake:0.##} gear {vehicle.GetComponent<Drivetrain>().gear}");
		output.WriteLine($"vehicle at {vehicle.transform.position} yaw {vehicle.transform.eulerAngles.y:0.##}");
		output.WriteLine("cones " + string.Join(' ', Enumerable.Range(1, 6).Select(n => n + ":" + (Named("Spotlight" + n).GetComponent<Light>().enabled ? "on" : "off"))));
		output.WriteLine("objects " + string.Join(' ', new[] { "firtly", "text", "text2", "checker", "Col_detecter", "second_camera_change" }.Select(n => n + ":" + (Named(n).activeInHierarchy ? "on" : "off"))));
		output.WriteLine("audio paused " + AudioListener.pause);
	}
}
