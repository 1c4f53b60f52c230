/*
 * Home place that shows the bed only while the day timer runs, checked each time slots are built.
 */
using UnityEngine;

public class HomePlace : Place
{
    public GameObject _BedObject;

    protected override void BuildSlots(int day)
    {
        base.BuildSlots(day);
        if (GameManager.TimerEnable)
        {
            _BedObject.SetActive(true);
        }
        else
        {
            _BedObject.SetActive(false);
        }
    }
}
