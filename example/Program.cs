using System;
using UnityEngine;

// The start: the game from its intro, driven by commands on standard input, one a line
// (key NAME, type TEXT, mouse X Y, click, wait SECONDS, move X Y Z, show). Run it from the
// project's root, where Save/Save.xml is.
var host = new Host();
foreach (var line in host.Happened()) Console.WriteLine(line);
string command;
while (!Engine.QuitRequested && (command = Console.ReadLine()) != null)
{
    Console.WriteLine("> " + command);
    foreach (var line in host.Run(command)) Console.WriteLine("  " + line);
}
