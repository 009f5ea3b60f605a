// The start: does Unity's part for the game's scripts. It builds the scenes (Scenes.cs), starts in
// Menu and runs frames on the commands typed on standard input.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Host.Load("Menu");
		string line;
		while (!Host.Ended && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words[0] : string.Empty;
			if (command == "wait")
			{
				Host.Run(float.Parse(words[1]));
			}
			else if (command == "move" || command == "click")
			{
				Host.Mouse = new Vector3(float.Parse(words[1]), float.Parse(words[2]));
				Host.Click = command == "click";
				if (Host.Click)
				{
					Host.Frame();
				}
			}
			else if (command == "key")
			{
				Host.Key = words[1];
				Host.Frame();
			}
			else if (command == "show")
			{
				Console.Write(Host.Draw());
			}
			else if (command.Length > 0)
			{
				Console.WriteLine("commands: wait S, move X Y, click X Y, key left|right|up|down, show");
			}
		}
	}
}
