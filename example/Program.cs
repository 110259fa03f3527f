// The engine's part as a console program: loads a scene (Menu when none is named), then runs the
// player's commands from standard input, one a line, on the engine stand-in's frames.
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Scenes.Register ();
		Host.Switch (args.Length > 0 ? args[0] : "Menu");
		string line;
		while ((line = Console.ReadLine ()) != null && Commands.Run (line)) {
		}
		Host.Quit ();
	}
}
