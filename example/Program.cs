using System;

/// <summary>
/// The start: loads the first scene (argument, default MENU_BIKEMASTER) and reads one command a line.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Game.Start(args.Length > 0 ? args[0] : "MENU_BIKEMASTER");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			try
			{
				Game.Run(line);
			}
			catch (ArgumentException e)
			{
				Console.WriteLine(e.Message);
			}
		}
	}
}
