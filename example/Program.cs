using System;
using UnityEngine;

// The start: plays the host's part of a Unity player. It opens a scene, lists the buttons' screen points,
// then runs one line of device input a step and prints what the step changed.
Scenes.Build(args.Length > 0 ? args[0] : "Main");
foreach (GameObject button in Scenes.Buttons()) Console.WriteLine(button.name + " " + Scenes.ScreenPoint(button.name));
string line;
while (Application.isPlaying && (line = Console.ReadLine()) != null) Console.WriteLine(Scenes.Run(line));
