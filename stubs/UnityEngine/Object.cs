// A plain stand-in for the Unity engine, not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal bool _destroyed;

    public virtual string name { get; set; }

    public static implicit operator bool(Object o) => o != null && !o._destroyed;

    /// <summary>
    /// Copies the object's GameObject with its children and components; fields that point into the
    /// copied hierarchy point into the copy. Awake and OnEnable run once the copy is complete.
    /// </summary>
    public static T Instantiate<T>(T original) where T : Object
    {
        var source = original as GameObject ?? ((Component)(Object)original).gameObject;
        var map = new Dictionary<Object, Object>();
        var copy = source.Copy(map);
        foreach (var pair in map.Where(x => x.Key is Component && !(x.Key is Transform)))
        {
            for (var type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(pair.Key);
                    field.SetValue(pair.Value, value is Object o && map.TryGetValue(o, out var mapped) ? mapped : value);
                }
            }
        }
        copy.Activate();
        return (T)map[original];
    }

    public static void Destroy(Object obj)
    {
        if (obj is GameObject gameObject)
        {
            gameObject.transform.SetParent(null);
            foreach (var part in gameObject.Hierarchy())
            {
                part._destroyed = part.gameObject._destroyed = true;
            }
        }
        obj._destroyed = true;
    }
}
