// The start: opens level 0 and reads the host's commands from standard input, one a line, until the
// input ends or the game quits. The first argument, if any, is the PlayerPrefs file.
using System;
using UnityEngine;

Host host = new Host (args.Length > 0 ? args[0] : "PlayerPrefs.txt");
string line;
while (!Engine.quit && (line = Console.ReadLine ()) != null) {
	host.Run (line);
}
