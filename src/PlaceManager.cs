using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Shows one place at a time; showing a place does not count a move.
/// </summary>
public class PlaceManager : Singleton<PlaceManager>
{
    public string NoEnergyPlace = "NoEnergy";

    public List<Place> _places = new List<Place>();
    public Place _currentPlace;

    public void Start()
    {
        OnNormalDayFinish();
    }

    /// <summary>
    /// Case is ignored; an empty or unknown name gives null.
    /// </summary>
    public static Place GetPlace(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }

        return Instance._places.FirstOrDefault(x => x.name.ToLower() == name.ToLower());
    }

    public static Place GetCurrentPlace()
    {
        return Instance._currentPlace;
    }

    public static List<Patient> GetCurrentPatientsObjects()
    {
        return Instance._currentPlace._patients;
    }

    public static void ChangePlace(string name)
    {
        var place = GetPlace(name);
        if (place == null)
        {
            return;
        }

        ChangePlace(place);
    }

    /// <summary>
    /// GameManager may send the healer elsewhere (back to the yard, or to the no-energy place).
    /// </summary>
    public static void ChangePlace(Place place)
    {
        GameManager.ChangePlace(ref place);
        Show(place);
    }

    public static void OnNormalDayFinish()
    {
        Show(Instance._places.OfType<HomePlace>().First());
    }

    public static void BadDayFinish()
    {
        Show(GetPlace(Instance.NoEnergyPlace));
    }

    private static void Show(Place place)
    {
        if (Instance._currentPlace != null)
        {
            Instance._currentPlace.gameObject.SetActive(false);
        }

        Instance._currentPlace = place;
        place.gameObject.SetActive(true);
    }
}
