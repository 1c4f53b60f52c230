// A plain stand-in for the Unity engine, not the engine.
using System;
using System.Reflection;

namespace UnityEngine;

public class Component : Object
{
    internal bool _awake;
    internal bool _started;

    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public override string name { get => gameObject.name; set => gameObject.name = value; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Enable()
    {
        if (!_awake)
        {
            _awake = true;
            Send("Awake");
        }
        Send("OnEnable");
    }

    /// <summary>
    /// Calls a message method, private or inherited too; an exception is logged, as Unity does.
    /// </summary>
    internal void Send(string message)
    {
        for (var type = GetType(); type != null; type = type.BaseType)
        {
            var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method == null)
            {
                continue;
            }
            try
            {
                method.Invoke(this, null);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogError(ex.InnerException);
            }
            return;
        }
    }
}
