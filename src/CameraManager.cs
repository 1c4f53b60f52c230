/*
 * Static calls set the camera animator's ChangePlace or DayFinish state through Instance, so the
 * camera must have run Awake first.
 */
using UnityEngine;

public class CameraManager : Singleton<CameraManager>
{
    public Transform _leftPivot;
    public Transform _rightPivot;

    public AnimatorManager _animatorManager;

    public static void OnChangePlace()
    {
        Instance._animatorManager.SetState("ChangePlace");
    }

    public static void OnDayFinish()
    {
        Instance._animatorManager.SetState("DayFinish");
    }
}
