/*
 * Central static access to the day cycle, place changes and the player. Players register once, and
 * GetPlayer returns the first one registered. Moving left or right hands the player a pivot
 * position and a callback that changes place. The ref ChangePlace starts the timer at the
 * configured place and then counts each place change. When more than _maxPlaceChange changes have
 * been counted, it redirects to the no-energy place and finishes the day, which resets the count
 * and advances the day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameManager : Singleton<GameManager>
{
    /// <summary>
    /// Place name, compared ignoring case, whose first arrival switches the timer on.
    /// </summary>
    public string PlaceToStartTimer = "Gate";

    public static bool TimerEnable
    {
        get { return Instance._timerOn; }
    }

    /// <summary>
    /// Counts place changes while the timer is on; it also drives the sky animator's State.
    /// </summary>
    public int _currentPlaceChange;
    public int _maxPlaceChange = 10;
    public bool _timerOn = false;

    public int _currentDay = 0;

    public List<PlayerController> _player = new List<PlayerController>();

    public PatientBalloon _balloonPrefab;

    public Animator _skyAnimator;


    public void Start()
    {
        Instance._skyAnimator.SetInteger("State", Instance._currentPlaceChange);
    }

    public static int GetDay()
    {
        return Instance._currentDay;
    }

    public static void RegisterPlayer(PlayerController player)
    {
        if (Instance._player.Contains(player))
        {
            return;
        }

        Instance._player.Add(player);
    }

    public static PlayerController GetPlayer()
    {
        return Instance._player.FirstOrDefault();
    }

    public static void TryUseGameItem(GameItemUI ui, Bounds bound, GameItem item)
    {
        try
        {
            var currentPatients = PlaceManager.GetCurrentPatientsObjects();

            foreach (var patient in currentPatients)
            {
                var patientBounds = patient.GetBounds();
                // The bound's center z is set to the patient's depth, but the containment test
                // below uses the UI position.
                bound.center = new Vector3(bound.center.x, bound.center.y, patientBounds.center.z);
                var uiPosition = ui.transform.position;
                // Moving the UI position to the patient's depth lets the containment test ignore
                // z.
                uiPosition.z = patient.transform.position.z;

                if (patient.GetBounds().Contains(uiPosition))
                {
                    var player = GetPlayer();
                    player.TryUseItem(ui, item, patient);
                }
                
            }
        }
        catch (Exception ex)
        {
            // Any exception during the check is logged as a warning and not rethrown.
            Debug.LogWarning(ex);
        }
    }

    //Change Places Methods
    internal static bool ChangePlace(ref Place p)
    {
        // The sky state is set from the count as it was before this change is counted.
        Instance._skyAnimator.SetInteger("State", Instance._currentPlaceChange);

        var currentPlace = PlaceManager.GetCurrentPlace();
        // Leaving the yard for anywhere but home with no items replaces p with the yard, through
        // ref, and the checks below still run.
        if (currentPlace != null && currentPlace.name.ToLower().Contains("yard") && !p.name.ToLower().Contains("home"))
        {
            var player = GetPlayer();
            if (player._items.Count == 0)
            {
                p = PlaceManager.GetPlace("Yard");
                p.OnTryChangeWithoutItems();
            }
        }

        CameraManager.OnChangePlace();
        
        // Arriving at the timer place while the timer is off starts the timer; this arrival is not
        // counted.
        if (p.name.ToLower() == Instance.PlaceToStartTimer.ToLower() && Instance._timerOn == false)
        {
            Instance._timerOn = true;
            return false;
        }

        if (Instance._timerOn)
        {
            Instance._currentPlaceChange++;
        }

        // Example: with max 10, the eleventh counted change gives 10 - 11 < 0, so the destination
        // becomes the no-energy place and the day ends; this is the only true return.
        if (Instance._maxPlaceChange - Instance._currentPlaceChange < 0)
        {
            p = PlaceManager.GetPlace(PlaceManager.Instance.NoEnergyPlace);
            CheckDayFinish();
            return true;
        }

        return false;
    }

    private static void CheckDayFinish(bool force = false)
    {
        // Reaching the maximum counts as a bad finish; otherwise the normal finish runs.
        if (Instance._currentPlaceChange >= Instance._maxPlaceChange)
        {
            BadDayFinish();
        }
        else
        {
            OnDayFinish();
        }

        // The bed passes force, so it runs the finish handlers without advancing the day or
        // resetting the timer and count.
        if (!force)
        {
            FinishDay();
        }
    }

    private static void FinishDay()
    {
        // After this the timer stays off until the player arrives at the timer place again.
        Instance._timerOn = false;
        Instance._currentDay++;
        CameraManager.OnDayFinish();
        Instance._currentPlaceChange = 0;
        // Lets PatientManager reset patients for the new day.
        PatientManager.ComputeDay();
    }

    private static void OnDayFinish()
    {
        PlaceManager.OnNormalDayFinish();
    }

    public static void BadDayFinish()
    {
        PlaceManager.BadDayFinish();
    }

    public static void PlayerFinishCommand()
    {
        OnDayFinish();
    }

    public static void UseItem(UseItemEvent useItem)
    {
        // The UI item is removed only when the event reports success.
        if (useItem.Event())
        {
            UIInventory.RemoveUIItem(useItem.UIItem);
        }
    }

    

   public static void TryLeftPlace()
    {
        var player = GetPlayer();

        var place = PlaceManager.GetCurrentPlace();
        var nextPlace = PlaceManager.GetPlace(place._leftId);

        // The place change is passed to the player's TryLeavePlace as a callback, together with
        // the left pivot position.
        player.TryLeavePlace(CameraManager.Instance._leftPivot.position, () => { ChangePlace(place, nextPlace); });
    }

    public static void TryRightPlace()
    {
        var place = PlaceManager.GetCurrentPlace();
        var nextPlace = PlaceManager.GetPlace(place._rightId);

        var player = GetPlayer();

        player.TryLeavePlace(CameraManager.Instance._rightPivot.position, () => { ChangePlace(place, nextPlace); });
    }

    private static void ChangePlace(Place place, Place nextPlace)
    {
        // When no place was found for the neighbour id, nothing happens and the player is not
        // notified.
        if (nextPlace == null)
        {
            return;
        }

        GetPlayer().OnPlaceChange();
        PlaceManager.ChangePlace(nextPlace);
    }

    internal static void OnBedCommand()
    {
        CheckDayFinish(true);
    }

    public static int GetDeaths()
    {
        // Counts patient records whose state is Death.
        return PatientManager.Instance._patientData.Count(x => x._currentState == PatientState.Death);
    }

    public static PatientBalloon GetBalloon()
    {
        return Instance._balloonPrefab;

    }
}
