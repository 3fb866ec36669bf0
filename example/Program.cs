// The host's start: opens the main menu, then takes one command a line from standard input until it ends.
using System;
using UnityEngine;

Host.Start();
string line;
while ((line = Console.ReadLine()) != null) Host.Run(line);
Engine.Flush();
