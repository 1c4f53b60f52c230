using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the example does, and plays it through the example's commands.
/// </summary>
public abstract class GameTest
{
    protected readonly GameObject Root = SceneBuilder.Build();

    protected GameTest()
    {
        PlayerLoop.RunStep(Root);
    }

    protected static string Place => PlaceManager.GetCurrentPlace().name;

    protected void Run(params string[] commands)
    {
        foreach (var command in commands)
        {
            Commands.Run(Root, command);
        }
    }

    /// <summary>
    /// Takes each item from the storage through the cart into the hand, then walks to the Village.
    /// </summary>
    protected void CarryToVillage(params string[] items)
    {
        Run("click Storage");
        foreach (var item in items)
        {
            Run(item, "take " + item);
        }
        Run("click Storage", "right", "right", "right");
    }

    /// <summary>
    /// Walks between the Gate and the Village until the day ends.
    /// </summary>
    protected void EndDay()
    {
        var day = GameManager.GetDay();
        while (GameManager.GetDay() == day)
        {
            Run(Place == "Village" ? "left" : "right");
        }
    }

    protected static string Output(Action action)
    {
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    protected static Patient Patient(string id) => PlaceManager.GetCurrentPatientsObjects().First(x => x.GetID() == id);

    protected static string[] Hand => UIInventory.Instance._currentItems.Select(x => x._item.Name).ToArray();
}
