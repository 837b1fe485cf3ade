// The start: builds the levels, opens Menu or the level named, then takes one command a line and
// prints the screen after each.
using System;
using System.Linq;
using UnityEngine;

// Levels must be added first, since LoadLevel only accepts a name already in Host.levels and
// prints an error otherwise.
Levels.Add ();
Application.LoadLevel (args.Length > 0 ? args [0] : "Menu");
// LoadLevel only marks the level as pending; this frame builds it.
Host.Frame ();
Console.Write (Host.Screen ());
string line;
while (!Host.quit && (line = Console.ReadLine ()) != null) {
	string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	string command = words.FirstOrDefault () ?? "";
	string tag = words.Length == 2 ? words [1] : null;
	GameObject target = tag == null ? null : GameObject.FindGameObjectWithTag (tag);
	GameObject bar = GameObject.FindGameObjectWithTag ("bar");
	int frames = 1;
	if (command == "quit")
		break;
	// A bare wait runs one frame and "wait 5" runs five. A word that is not a number fails
	// TryParse, and the line is reported as unknown.
	if (command == "wait" && (words.Length == 1 || int.TryParse (tag, out frames))) {
	} else if (command == "touch" && words.Length == 1) {
		Host.Touch ();
	} else if (command == "back" && words.Length == 1) {
		Host.Key (KeyCode.Escape);
	} else if (command == "click" && target != null) {
		Host.Click (target);
	} else if (command == "hit" && target != null && bar != null) {
		Host.Contact (target, bar);
	} else if ((command == "click" || command == "hit") && tag != null) {
		// A tag was given but an object was missing: this names the tag when no object has it, and
		// bar otherwise.
		Console.WriteLine ("no object is tagged " + (target == null ? tag : "bar"));
		continue;
	} else {
		Console.WriteLine ("unknown command: " + line);
		continue;
	}
	for (int i = 0; i < frames && !Host.quit; i++)
		Host.Frame ();
	if (!Host.quit)
		Console.Write (Host.Screen ());
}
