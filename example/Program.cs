// Plays the engine's part: builds the scenes, opens "Menu" and takes a player's commands from
// standard input, one a line, until the input ends.
using System;
using UnityEngine;

Scenes.Register ();
Engine.Load ("Menu");
Engine.Frame ();
for (string line; (line = Console.ReadLine ()) != null;)
	Console.WriteLine (Commands.Do (line));
