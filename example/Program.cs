// Stands in for Unity's scene and input: builds the scene in code, runs the player loop, and turns
// typed commands into the clicks and drags a player makes. See README for the commands.
using System;
using UnityEngine;

var root = SceneBuilder.Build();
CameraManager.Instance._animatorManager.AddListenerOnEnter("DayFinish", state => Console.WriteLine("The camera enters DayFinish: the day is over."));
PlayerLoop.RunStep(root);
GameScreen.Print(root);
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Commands.Run(root, line);
    GameScreen.Print(root);
}
