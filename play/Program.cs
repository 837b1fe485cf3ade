// The start: builds the levels, opens Menu or the level named, then takes one command a line and
// prints the screen after each.
using System;
using System.Linq;
using UnityEngine;

Levels.Add ();
Application.LoadLevel (args.Length > 0 ? args [0] : "Menu");
Host.Frame ();
Console.Write (Host.Screen ());
string line;
while (!Host.quit && (line = Console.ReadLine ()) != null) {
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	string command = words.FirstOrDefault () ?? "";
	//click and hit need their objects: the one tagged, and for hit the racket too.
	string[] tags = command == "hit" ? words.Skip (1).Append ("bar").ToArray () : words.Skip (1).ToArray ();
	string missing = tags.FirstOrDefault (tag => GameObject.FindGameObjectWithTag (tag) == null);
	int frames = 1;
	if (command == "quit")
		break;
	if (words.Length == 2 && (command == "click" || command == "hit") && missing != null) {
		Console.WriteLine ("no object is tagged " + missing);
		continue;
	}
	if (command == "wait" && (words.Length == 1 || words.Length == 2 && int.TryParse (words [1], out frames))) {
	} else if (command == "touch" && words.Length == 1) {
		Host.Touch ();
	} else if (command == "back" && words.Length == 1) {
		Host.Key (KeyCode.Escape);
	} else if (command == "click" && words.Length == 2) {
		Host.Click (GameObject.FindGameObjectWithTag (words [1]));
	} else if (command == "hit" && words.Length == 2) {
		Host.Contact (GameObject.FindGameObjectWithTag (words [1]), GameObject.FindGameObjectWithTag ("bar"));
	} else {
		Console.WriteLine ("unknown command: " + line);
		continue;
	}
	for (int i = 0; i < frames && !Host.quit; i++)
		Host.Frame ();
	if (!Host.quit)
		Console.Write (Host.Screen ());
}
