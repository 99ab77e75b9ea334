using System;
using UnityEngine;

// Starts the game in scene 1, then runs one command a line from standard input until the game
// quits or the input ends.
Game game = new Game ();
Console.WriteLine (game.Status ());
string line;
while (!Application.isQuitting && (line = Console.ReadLine ()) != null)
	game.Run (line);
