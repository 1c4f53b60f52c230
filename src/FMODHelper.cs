/*
 * Holds FMOD path prefixes for events and snapshots as constants.
 */
using UnityEngine;


public class FMODHelper : Singleton<FMODHelper>
{
    public const string EventKey = "event:/";
    public const string SnapShotKey = "snapshot:/";
}
