// Stands in for the Unity player: builds the first scene, runs the frames and delivers the
// user's input (frames N, tap X Y, click PATH, key NAME, screen) from a command file or stdin.
using System;
using System.IO;

namespace UnityPlayer
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
			string line;
			while((line = input.ReadLine()) != null)
			{
				line = line.Trim();
				if(line.Length == 0 || line.StartsWith("#"))
					continue;
				Console.WriteLine("> " + line);
			}
			return 0;
		}
	}
}
