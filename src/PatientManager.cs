/*
 * Singleton holding patient records, looked up by id ignoring case. SaveInfo replaces the matching
 * record and ignores unknown ids. A day change lets every patient change state again and returns
 * cured patients to neutral.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PatientManager : Singleton<PatientManager>
{
    public List<PatientInfo> _patientData = new List<PatientInfo>();

    public static PatientInfo GetPatientInfo(string id)
    {
        // Returns null when no manager exists, instead of throwing.
        if (Instance == null)
        {
            return null;
        }

        id = id.ToLower();
        return Instance._patientData.FirstOrDefault(x => x.Id.ToLower() == id);
    }

    internal static void SaveInfo(PatientInfo currentInfo)
    {
        if (Instance == null || currentInfo == null)
        {
            return;
        }

        var info = Instance._patientData.FirstOrDefault(x => x.Id.ToLower() == currentInfo.Id.ToLower());

        if (info == null)
        {
            return;
        }

        var index = Instance._patientData.IndexOf(info);
        // Replacing at the same index keeps the list order.
        Instance._patientData[index] = currentInfo;

    }

    public static void ChangeDay()
    {
        foreach (var info in Instance._patientData)
        {
            info._canChangeState = true;
            // Only cured patients are reset; dead patients keep their state.
            if (info._currentState == PatientState.Cured)
            {
                info._currentState = PatientState.Neutral;
            }
        }
    }

    public static void ComputeDay()
    {
        ChangeDay();
    }
}
