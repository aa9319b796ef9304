// The start: does the engine's part for the game's scripts. It loads build index 0, then reads typed
// commands, one a line, and prints the text screen after each.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string prefs = "PlayerPrefs.txt";
        int? seed = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--device") Application.isEditor = false;
            else if (args[i] == "--screen")
            {
                var size = args[++i].Split('x');
                Screen.width = int.Parse(size[0]);
                Screen.height = int.Parse(size[1]);
            }
            else if (args[i] == "--prefs") prefs = args[++i];
            else if (args[i] == "--seed") seed = int.Parse(args[++i], CultureInfo.InvariantCulture);
        }
        Debug.Output = Console.Error;
        Commands.Start(prefs, seed, Screen.width, Screen.height);
        Console.WriteLine(Commands.Show());
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit") break;
            if (line.Trim() == "") continue;
            string shown = Commands.Run(line);
            Console.WriteLine("> " + line.Trim());
            Console.WriteLine(shown);
        }
        return 0;
    }
}
