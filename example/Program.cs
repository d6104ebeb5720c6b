// The start: builds the scene, then runs one command a line from standard input until its end or
// until the game quits. Each state change prints "state: <State>".
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        StateKeeper.Changed += () => Console.WriteLine("state: " + StateKeeper.State);
        Scene.Build();
        Host.Frame();
        string line;
        while (!Application.isQuitRequested && (line = Console.ReadLine()) != null)
        {
            if (!Host.Execute(line)) Console.WriteLine("unknown command: " + line);
        }
    }
}
