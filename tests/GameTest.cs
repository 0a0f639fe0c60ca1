using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as a user does, with no input held, and reads what it shows.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();
	protected readonly Program program;

	protected GameTest()
	{
		Input.axes.Clear();
		Input.buttons.Clear();
		Application.quitRequested = false;
		program = new Program(output);
	}

	protected void Run(params string[] lines)
	{
		foreach (string line in lines)
			program.Run(line);
	}

	// The lines printed since the last call, ending with what show prints.
	protected string[] Show()
	{
		program.Run("show");
		string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder().Clear();
		return lines;
	}

	// The first line of show that starts with the given text.
	protected string Line(string start)
	{
		return Array.Find(Show(), line => line.StartsWith(start));
	}

	protected static Transform Find(string name)
	{
		return GameObject.Find(name).transform;
	}

	protected static void AssertAt(float x, float y, float z, string name)
	{
		Assert.True(new Vector3(x, y, z) == Find(name).position, name + " is at " + Find(name).position);
	}
}
