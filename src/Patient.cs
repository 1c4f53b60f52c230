using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A patient in the scene; its state lives in a PatientInfo fetched by Id.
/// </summary>
public class Patient : MonoBehaviour
{
    protected string Id;

    public PatientInfo _currentInfo;

    public Transform BalloonPivot;

    /// <summary>
    /// Without infos the patient only logs; otherwise the balloon is built from them.
    /// </summary>
    public void Start()
    {
        if (_currentInfo == null)
        {
            Debug.LogWarning("Cannot find currentInfos");
            return;
        }

        //Create balloon
        CreateBalloon();

        //Turn off balloon
        if (_currentInfo._needList.Any() == false)
        {
            BalloonPivot.gameObject.SetActive(false);
        }
    }

    private void CreateBalloon()
    {
        var prefabBalloon = GameManager.GetBalloon();
        var balloon = Create.Object<PatientBalloon>(prefabBalloon);

        balloon.transform.SetParent(BalloonPivot.transform);
        balloon.transform.localPosition = Vector3.zero;

        balloon.PutItems(_currentInfo);
    }

    public Bounds GetBounds()
    {
        return GetComponent<Renderer>().bounds;
    }

    /// <summary>
    /// Removes one matching need per use, with case ignored.
    /// Clearing the last need cures the patient and locks its state for the day.
    /// </summary>
    public void UseItem(GameItem item)
    {
        if (CanUseItem(item) && _currentInfo._canChangeState)
        {
            var itemName = _currentInfo._needList.FirstOrDefault(x => x.ToLower() == item.Name.ToLower());
            _currentInfo._needList.Remove(itemName);

            if (_currentInfo._needList.Any() == false)
            {
                _currentInfo._currentState = PatientState.Cured;
                _currentInfo._canChangeState = false;
                OnCured();
            }
        }
    }

    /// <summary>
    /// Gives the reward item only when one is set.
    /// </summary>
    private void OnCured()
    {
        if (string.IsNullOrEmpty(_currentInfo._itemIdOnCure))
        {
            return;
        }

        GameManager.GetPlayer().AddItem(_currentInfo._itemIdOnCure);
    }

    /// <summary>
    /// Days count down only while needs remain; at zero or below the patient dies, even when no
    /// needs are left.
    /// </summary>
    public void ComputeDayPass()
    {
        if (_currentInfo._needList.Any())
        {
            _currentInfo._daysLeft--;
        }

        if (_currentInfo._daysLeft <= 0)
        {
            _currentInfo._currentState = PatientState.Death;
        }
    }

    /// <summary>
    /// True when any need matches the item name, with case ignored.
    /// </summary>
    internal bool CanUseItem(GameItem item)
    {
        var itemName = _currentInfo._needList.FirstOrDefault(x => x.ToLower() == item.Name.ToLower());
        if (itemName == null)
        {
            return false;
        }
        return true;
    }

    public string GetID()
    {
        return Id;
    }

    public void UpdateInfos()
    {
        _currentInfo = PatientManager.GetPatientInfo(Id);
    }

    public void SaveInfos()
    {
        PatientManager.SaveInfo(_currentInfo);
    }

    /// <summary>
    /// Sets the id and then pulls the stored info for it.
    /// </summary>
    internal void Configure(string patientId)
    {
        Id = patientId;
        UpdateInfos();
    }

    public void OnClick()
    {
        Debug.Log("Patient");
    }
}
