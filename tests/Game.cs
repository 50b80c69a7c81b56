using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh start of the example's host, driven by its typed commands.</summary>
public class Game
{
	readonly StringWriter output = new StringWriter();
	readonly Host host;

	public Game()
	{
		ApplicationModel.menu_3 = ApplicationModel.load = ApplicationModel.isInit = ApplicationModel.third_cam = false;
		host = new Host(output);
	}

	/// <summary>Runs the commands.</summary>
	public Game Do(params string[] commands)
	{
		foreach (string c in commands) host.Do(c);
		return this;
	}

	/// <summary>What the commands print.</summary>
	public string Print(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		Do(commands);
		return output.ToString();
	}

	public string Show() => Print("show");

	/// <summary>The line of show that starts so.</summary>
	public string Line(string start) => Show().Split('\n').First(l => l.StartsWith(start));

	/// <summary>Enters the four parking zones and lets a frame run.</summary>
	public Game Park() => Do("enter Cube1", "enter Cube2", "enter Cube3", "enter Cube4", "frames 1");

	/// <summary>Starts the attempt from the start menu.</summary>
	public Game Accept()
	{
		return Do("click 640 500", "frames 2");
	}
}
