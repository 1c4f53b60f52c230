using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A place the healer walks to. Its patients are created once, in their slots, and pass the days
/// that went by while the place was not shown.
/// </summary>
public class Place : MonoBehaviour
{
    public string _leftId;
    public string _rightId;

    public List<Transform> _slots = new List<Transform>();
    public List<string> _patientIds = new List<string>();

    public List<Patient> _patients = new List<Patient>();

    private int _builtDay;

    protected virtual void OnEnable()
    {
        BuildSlots(GameManager.GetDay());
    }

    protected virtual void BuildSlots(int day)
    {
        if (_patients.Count == 0)
        {
            for (int i = 0; i < _patientIds.Count; i++)
            {
                var patient = Create.Object<Patient>(PatientManager.GetPatientInfo(_patientIds[i]).Prefab);
                patient.transform.SetParent(_slots[i]);
                patient.transform.localPosition = Vector3.zero;
                patient.Configure(_patientIds[i]);
                _patients.Add(patient);
            }
        }

        for (; _builtDay < day; _builtDay++)
        {
            foreach (var patient in _patients)
            {
                patient.ComputeDayPass();
            }
        }
    }

    internal void OnTryChangeWithoutItems()
    {
        Debug.Log("Take items from the cart before leaving the yard.");
    }
}
