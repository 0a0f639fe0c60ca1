/*
 * Drives the game without a window from text commands, one per line. The constructor registers the
 * scenes, loads MainMenu and runs one frame so every behaviour gets Start. Run splits a line into
 * a command word and the rest, and then acts on it. Commands that act on objects, input or GUI end
 * with exactly one Engine.Frame, so their effect shows at once; show, wait, unknown commands and
 * unknown objects run no extra frame. The hovered and pressed fields carry mouse state from one
 * command to the next. Main reads standard input until it ends or a quit is requested, and it
 * reports unparsable numbers instead of stopping.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// Does the engine's part: loads MainMenu, then runs frames, mouse messages, input and GUI clicks
/// on typed commands, one a line.
/// </summary>
public class Program
{
	readonly TextWriter output;
	/// <summary>
	/// hovered is the last object a hover reached, so the next hover can send it OnMouseExit.
	/// pressed is the object a press left down, until release sends it OnMouseUp.
	/// </summary>
	GameObject hovered, pressed;

	public Program(TextWriter output)
	{
		this.output = output;
		// Registration must come first, because Load runs the builder stored under the scene name.
		Scenes.Register();
		Engine.Load("MainMenu");
		Engine.Frame();
	}

	public static void Main()
	{
		Program program = new Program(Console.Out);
		string line;
		// The quit flag is checked before each read, so a Quit raised by one command stops the
		// loop without consuming further input.
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			try
			{
				program.Run(line);
			}
			catch (FormatException)
			{
				Console.WriteLine("no number in " + line);
			}
		}
		Console.WriteLine("quit");
	}

	public void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		// Axis and button names may hold spaces; their value is the last word.
		int last = rest.LastIndexOf(' ');
		// For "axis Mouse ScrollWheel -1", rest is "Mouse ScrollWheel -1", so named is "Mouse
		// ScrollWheel" and number is "-1". With no space, last is -1 and both hold the whole of
		// rest.
		string named = last < 0 ? rest : rest.Substring(0, last), number = rest.Substring(last + 1);
		switch (words[0])
		{
		case "show":
			Show();
			return;
		case "wait":
			// Frames are 1/60 s, so "wait 1.9" runs 114 frames; "wait 0" runs none.
			for (int frame = (int)Math.Round(Number(rest) * 60); frame > 0 && !Application.quitRequested; frame--)
				Engine.Frame();
			return;
		case "hover":
		case "click":
		case "press":
			GameObject target = GameObject.Find(rest);
			if (!target)
			{
				output.WriteLine("no object named " + rest);
				return;
			}
			if (words[0] == "hover")
			{
				if (hovered)
					hovered.SendMessage("OnMouseExit");
				(hovered = target).SendMessage("OnMouseEnter");
				break;
			}
			target.SendMessage("OnMouseDown");
			if (words[0] == "click")
				target.SendMessage("OnMouseUp");
			else
				pressed = target;
			break;
		case "release":
			if (pressed)
				pressed.SendMessage("OnMouseUp");
			pressed = null;
			break;
		case "mouse":
			Input.mousePosition = new Vector3(Number(named), Number(number), 0);
			break;
		case "axis":
			Input.axes[named] = Number(number);
			break;
		case "button":
			// Only the exact text "0" releases a button; any other value holds it.
			if (number != "0")
				Input.buttons.Add(named);
			else
				Input.buttons.Remove(named);
			break;
		case "gui":
			// The label is consumed by GUILayout.Button in the OnGUI of the frame run below, and
			// the frame clears it afterwards.
			Engine.guiClick = rest;
			break;
		default:
			output.WriteLine("unknown command " + words[0]);
			return;
		}
		Engine.Frame();
	}

	static float Number(string text)
	{
		// The invariant culture makes "0.5" parse the same on every locale. Bad text throws
		// FormatException, which only Main catches.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	void Show()
	{
		output.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject shown in Engine.objects)
		{
			string state = shown.name + " pos " + shown.transform.position + " rot " + shown.transform.rotation;
			if (shown.GetComponent<Renderer>())
			{
				Color color = shown.GetComponent<Renderer>().material.color;
				// Channels are scaled to 0–255 and rounded, so a channel of 150/255 prints as 150.
				state += string.Format(" color ({0}, {1}, {2})", Math.Round(color.r * 255), Math.Round(color.g * 255), Math.Round(color.b * 255));
			}
			if (shown.GetComponent<TextMesh>())
				state += " text \"" + shown.GetComponent<TextMesh>().text + "\"";
			output.WriteLine(state);
		}
		// show runs no frame, so these are the lines drawn by the frame of the previous command.
		foreach (string drawn in Engine.drawn)
			output.WriteLine(drawn);
		output.WriteLine("quality level " + QualitySettings.GetQualityLevel() + " antiAliasing " + QualitySettings.antiAliasing
			+ " anisotropicFiltering " + QualitySettings.anisotropicFiltering + " vSyncCount " + QualitySettings.vSyncCount
			+ " shadowDistance " + QualitySettings.shadowDistance.ToString(CultureInfo.InvariantCulture));
	}
}
