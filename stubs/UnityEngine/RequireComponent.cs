// A plain stand-in for the Unity engine (not the engine itself): only what the game and the example call.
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
