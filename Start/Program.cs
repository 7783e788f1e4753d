using System;
using System.Linq;
using UnityEngine;

// The program's start: builds the scene in code and hands it to the player loop, which reads the typed commands.
static class Program
{
    static void Main(string[] args)
    {
        bool mobile = args.Contains("--mobile");
        if (mobile) { Screen.width = 1080; Screen.height = 2340; }
        Player.BeginScene();
        Scene.Build(mobile);
        Player.Run(Console.In);
    }
}
