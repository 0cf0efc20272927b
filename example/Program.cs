// Starts the game on the engine's stand-in and reads commands from standard input until the app quits.
using System;
using UnityEngine;

Scenes.Start();
Console.WriteLine("menu loaded; commands: " + Host.Commands);
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
    Console.WriteLine(Host.Do(line));
