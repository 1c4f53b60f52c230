// A plain stand-in for the Unity engine, not the engine.
using System;

namespace UnityEngine;

public class RequireComponent : Attribute
{
    public readonly Type type;

    public RequireComponent(Type type)
    {
        this.type = type;
    }
}
