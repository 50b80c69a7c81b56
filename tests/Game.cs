using System.IO;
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

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Do(params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string c in commands) host.Do(c);
		return output.ToString();
	}

	public string Show() => Do("show");

	/// <summary>Starts the attempt from the start menu.</summary>
	public Game Accept()
	{
		Do("click 640 500", "frames 2");
		return this;
	}
}
