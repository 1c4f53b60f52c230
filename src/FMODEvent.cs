// ************** FMOD EVENTS *****************
using System;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

//FMOD Class to manage events 
[Serializable]
public class FMODEvent
{
    /// <summary>
    /// FMOD event path chosen in the inspector; Create passes it to RuntimeManager.CreateInstance.
    /// </summary>
    [FMODUnity.EventRef]
    public string Key;

    /// <summary>
    /// Null until Create runs, and null again after StopWithRelease; Stop and Start do nothing
    /// while it is null.
    /// </summary>
    public FMOD.Studio.EventInstance Event;

    /// <summary>
    /// Creates the instance only once; repeated calls keep the existing one.
    /// </summary>
    public virtual void Create()
    {
        if (Event == null)
        {
            Event = RuntimeManager.CreateInstance(Key);
        }
    }

    public virtual void Stop(FMOD.Studio.STOP_MODE mod = FMOD.Studio.STOP_MODE.IMMEDIATE)
    {
        if (Event == null)
        {
            return;
        }
        Event.stop(mod);
    }
    /// <summary>
    /// Stops first and then releases the instance; the Event field is cleared, so Create makes a
    /// new one.
    /// </summary>
    public virtual void StopWithRelease(FMOD.Studio.STOP_MODE mod = FMOD.Studio.STOP_MODE.IMMEDIATE)
    {
        if (Event == null)
        {
            return;
        }

        Stop(mod);
        Event.release();
        Event = null;
    }

    /// <summary>
    /// Create must have run first, otherwise the call is ignored.
    /// </summary>
    public virtual void Start()
    {
        if (Event == null)
        {
            return;
        }

        Event.start();
    }
}

/// With one Param
[Serializable]
public class FMODEventWithOneParam : FMODEvent
{
    public string ParameterName;

    /// <summary>
    /// Filled by Create from ParameterName; stays null until then.
    /// </summary>
    public ParameterInstance Parameter;


    /// <summary>
    /// The named parameter is looked up only after the base has made the instance.
    /// </summary>
    public override void Create()
    {
        base.Create();
        if (Event == null)
        {
            Debug.LogError("Error on get Event!");
            return;
        }
        Event.getParameter(ParameterName, out Parameter);
    }

    /// <summary>
    /// Calling this before Create logs an error and changes nothing.
    /// </summary>
    public virtual void SetValue(float value)
    {
        if (Parameter == null)
        {
            Debug.LogError("Cannot set a null parameter value!");
            return;
        }

        Parameter.setValue(value);
    }
}
