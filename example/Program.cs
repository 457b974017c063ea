// The start: builds a scene (the drum machine, or with the argument "template" the template's parts), then
// reads typed lines until the input ends or the app quits.
using System;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		if (args.Length > 0 && args[0] == "template")
			Scene.BuildTemplate();
		else
			Scene.BuildDrumMachine();
		Host.Frames(1);
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			try
			{
				Host.Run(line);
			}
			catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
			{
				Console.WriteLine("cannot read that line: " + e.Message);
			}
		}
		if (Application.quitting)
			Console.WriteLine("the app quit");
	}
}
