// Stands in for Unity's input: turns a typed command into the click or drag a player makes, then
// runs one step of the player loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Input is split on spaces, and nothing here keeps state between lines.
/// </summary>
public static class Commands
{
    public static void Run(GameObject root, string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var home = Find<HomeManager>(root);
        // The case key joins the first word and the word count, so "use herb Ana" gives "use/3",
        // while "left now" gives "left/2" and falls to default. An empty line gives "/0".
        switch (words.FirstOrDefault() + "/" + words.Length)
        {
            case "left/1": GameManager.TryLeftPlace(); break;
            case "right/1": GameManager.TryRightPlace(); break;
            case "herb/1": Press(home, home.HerbButton); break;
            case "pill/1": Press(home, home.PillButton); break;
            case "potion/1": Press(home, home.PotionButton); break;
            case "click/2": Click(words[1]); break;
            case "take/2": Take(Find<CartManager>(root), words[1]); break;
            case "use/3": Use(words[1], words[2]); break;
            case "sound/4": Sound(words[1], words[2], float.Parse(words[3], CultureInfo.InvariantCulture)); break;
            default: Console.WriteLine("Unknown command: " + line); break;
        }

        // The player loop steps after the command, unknown commands included, so each handled line
        // advances the game by one step.
        PlayerLoop.RunStep(root);
    }

    public static T Find<T>(GameObject root)
    {
        // Searches depth-first below root, leaving root itself out, and throws
        // InvalidOperationException when no object carries a T.
        return Descendants(root).Select(x => x.GetComponent<T>()).First(x => x != null);
    }

    internal static IEnumerable<GameObject> Descendants(GameObject parent)
    {
        // Pre-order walk: each child comes right before its own subtree, and only then its next
        // sibling.
        return parent.transform.Cast<Transform>().SelectMany(x => new[] { x.gameObject }.Concat(Descendants(x.gameObject)));
    }

    private static bool Is(string a, string b)
    {
        return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// An active object of that name in the current place, or a patient there with that id.
    /// </summary>
    private static GameObject Named(string name)
    {
        // Only active objects count, and the first match in depth-first order wins; patients match
        // by their GetID as well as by object name.
        return Descendants(PlaceManager.GetCurrentPlace().gameObject)
            .FirstOrDefault(x => x.activeInHierarchy && (Is(x.name, name) || Is(x.GetComponent<Patient>()?.GetID(), name)));
    }

    /// <summary>
    /// A button or entry works only while it is on screen.
    /// </summary>
    private static void Press(Component button, Action onClick)
    {
        if (button == null || !button.gameObject.activeInHierarchy)
        {
            Console.WriteLine("That is not on screen.");
            return;
        }

        onClick();
    }

    private static void Take(CartManager cart, string itemId)
    {
        // Only the first entry whose id matches, ignoring case, is taken per command.
        var entry = cart._currentItems.FirstOrDefault(x => Is(x._itemId, itemId));
        Press(entry, () => entry.OnClick());
    }

    private static void Click(string name)
    {
        var target = Named(name);
        // Patient is tried before GameSceneItem, so an object carrying both is clicked as a
        // patient; a null target falls through to the message.
        if (target?.GetComponent<Patient>() is Patient patient)
        {
            patient.OnClick();
        }
        else if (target?.GetComponent<GameSceneItem>() is GameSceneItem item)
        {
            item.OnClick();
        }
        else
        {
            Console.WriteLine("Nothing to click named " + name + " here.");
        }
    }

    /// <summary>
    /// Drags the hand's icon of the item onto the named object and drops it there.
    /// </summary>
    private static void Use(string itemName, string targetName)
    {
        var icon = UIInventory.Instance._currentItems.FirstOrDefault(x => Is(x._item?.Name, itemName));
        var target = Named(targetName);
        if (icon == null || target == null)
        {
            Console.WriteLine("No " + itemName + " in hand, or nothing named " + targetName + " here.");
            return;
        }

        // OnDrag moves the icon to the target's world x and y; OnEndDrag then offers the item at a
        // zero-size bounds on that spot.
        var pointer = new PointerEventData { position = new Vector2(target.transform.position.x, target.transform.position.y) };
        icon.OnDrag(pointer);
        icon.OnEndDrag(pointer);
    }

    private static void Sound(string key, string parameter, float value)
    {
        var sound = new FMODEventWithOneParam { Key = FMODHelper.EventKey + key, ParameterName = parameter };
        sound.Create();
        var instance = sound.Event;
        // The lambda reads the instance and the parameter afresh on each call, so every print
        // shows the state after the step just taken.
        Action<string> print = step => Console.WriteLine(
            step + ": " + instance.Path + ", playing " + instance.IsPlaying + ", released " + instance.IsReleased + ", " + parameter + " " + sound.Parameter.Value);
        print("created");
        sound.Start();
        print("started");
        sound.SetValue(value);
        print("set");
        sound.StopWithRelease();
        print("stopped with release");
    }
}
