// Stands in for what Unity would draw: the screen as a few lines of text.
using System;
using System.Linq;
using UnityEngine;

public static class GameScreen
{
    /// <summary>
    /// Prints a status line, the active scene items, one line per patient of the current place, the
    /// home and cart panels only while they are active, and the hand.
    /// </summary>
    public static void Print(GameObject root)
    {
        var place = PlaceManager.GetCurrentPlace();
        var game = GameManager.Instance;
        var camera = CameraManager.Instance._animatorManager;
        // The camera part shows the first of the three state names that IsPlaying reports, or
        // nothing when none does.
        Console.WriteLine("== " + place.name + " | day " + GameManager.GetDay() + " | moves " + game._currentPlaceChange + "/" + game._maxPlaceChange
            + " | timer " + (GameManager.TimerEnable ? "on" : "off") + " | deaths " + GameManager.GetDeaths() + " | sky " + game._skyAnimator.GetInteger("State")
            + " | camera " + new[] { "Idle", "ChangePlace", "DayFinish" }.FirstOrDefault(camera.IsPlaying));
        Console.WriteLine("Objects: " + string.Join(", ", Commands.Descendants(place.gameObject).Where(x => x.activeInHierarchy && x.GetComponent<GameSceneItem>() != null).Select(x => x.name)));
        foreach (var patient in place._patients)
        {
            var info = patient._currentInfo;
            // The balloon is the first child of BalloonPivot, read as a PatientBalloon; a pivot
            // with no children gives null, which prints hidden.
            var balloon = patient.BalloonPivot.Cast<Transform>().Select(x => x.GetComponent<PatientBalloon>()).FirstOrDefault();
            // Balloon slots without a sprite are skipped, so the list names only the pictures the
            // patient shows.
            var pictures = balloon == null || !balloon.gameObject.activeInHierarchy ? "hidden"
                : string.Join(" ", new[] { balloon._renderItem1, balloon._renderItem2, balloon._renderItem3 }.Where(x => x.sprite).Select(x => x.sprite.name));
            Console.WriteLine(info.Id + ": " + info._currentState + ", " + info._daysLeft + " days left, needs [" + string.Join(" ", info._needList) + "], balloon " + pictures);
        }

        var home = Commands.Find<HomeManager>(root);
        if (home.gameObject.activeInHierarchy)
        {
            Console.WriteLine("Home panel: " + string.Join(" ", new[] { home._HerbButton, home._PillButton, home._PotionButton }.Select(x => x._image.sprite.name)));
        }

        var cart = Commands.Find<CartManager>(root);
        if (cart.gameObject.activeInHierarchy)
        {
            Console.WriteLine("Cart: [" + string.Join(" ", cart._currentItems.Select(x => x._itemId)) + "]");
        }

        // A hand icon with no sprite prints an empty name rather than failing.
        Console.WriteLine("Hand: [" + string.Join(" ", UIInventory.Instance._currentItems.Select(x => x._image.sprite?.name)) + "]");
    }
}
