// 启动 (the start): Unity is the host that loads the game's scripts; here this program does its part.
// Usage: Example [GamePlay|GameRestart] [--server URL], then one command a line:
//   click NAME        clicks the button of the active object of that name
//   type NAME TEXT    types TEXT into the active input of that name
// After each command a frame runs and it prints each sound played and each active label.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		string sceneName = "GamePlay";
		for (int i = 0; i < args.Length; i++)
			if (args[i] == "--server")
				GameWWWManager.url_server = args[++i];
			else
				sceneName = args[i];
		GameScenes.Open(sceneName);
		Console.Write(GameScenes.Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "")
				continue;
			Console.WriteLine("> " + line);
			try
			{
				GameScenes.Run(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + e.Message);
			}
			Console.Write(GameScenes.Screen());
		}
	}
}
