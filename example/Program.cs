// Starts the game as Unity would: loads the scene, runs its first frame, then plays the commands
// read from standard input until the input ends or the game quits.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        EngineHost.LoadScene(Scene.Build);
        EngineHost.Frame();
        string line;
        while (!EngineHost.QuitRequested && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0 && !line.TrimStart().StartsWith("#"))
            {
                Console.WriteLine("> " + line.Trim());
            }
            Host.Run(line);
        }
    }
}
