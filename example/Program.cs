using System;

/// <summary>
/// Plays the engine's part for the two scenes' scripts: starts scene 0, or the scene given as the
/// argument as the editor's play button does, then runs each line of standard input and lists the
/// screen.
/// </summary>
public static class Program {

	public static void Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (Scenes.Run(line))
				Console.Write(Scenes.Listing());
			else
				Console.WriteLine("commands: click X Y (screen pixels), wait S (seconds), and in a level: park, crash, cargo");
		}
	}
}
