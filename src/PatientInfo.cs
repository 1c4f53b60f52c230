/*
 * Serializable patient record: state, days left, needed item names, and the item given on cure.
 */
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class PatientInfo
{
    public string Id;

    public PatientState _currentState = PatientState.Neutral;

    public bool _canChangeState = true;

    public string _itemIdOnCure = string.Empty;

    public Patient Prefab;

    /// <summary>
    /// Lowered each day a need remains; zero or less means death.
    /// </summary>
    public int _daysLeft = 10;
    public List<string> _needList = new List<string>();
}
