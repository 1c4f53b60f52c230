// A plain stand-in for the Unity engine, not the engine.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// One layer of named states, set by the scene (the first is where it starts), and its parameters.
/// </summary>
public class Animator : Behaviour
{
    public List<string> states = new List<string>();

    private string _state;
    private readonly Dictionary<string, object> _parameters = new Dictionary<string, object>();

    /// <summary>
    /// FNV-1a, so a name has the same hash in every run.
    /// </summary>
    public static int StringToHash(string name)
    {
        unchecked
        {
            var hash = (int)2166136261;
            foreach (var c in name)
            {
                hash = (hash ^ c) * 16777619;
            }
            return hash;
        }
    }

    public void Play(string stateName, int layer)
    {
        if (states.Contains(stateName))
        {
            _state = stateName;
        }
    }

    public bool HasState(int layerIndex, int stateID) => states.Any(x => StringToHash(x) == stateID);

    public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(_state ?? states.First());

    public void SetInteger(string name, int value) => _parameters[name] = value;

    public void SetFloat(string name, float value) => _parameters[name] = value;

    public void SetBool(string name, bool value) => _parameters[name] = value;

    public int GetInteger(string name) => Get<int>(name);

    public float GetFloat(string name) => Get<float>(name);

    public bool GetBool(string name) => Get<bool>(name);

    private T Get<T>(string name) => _parameters.TryGetValue(name, out var value) ? (T)value : default;
}
