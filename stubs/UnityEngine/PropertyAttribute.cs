// A plain stand-in for the Unity engine, not the engine.
using System;

namespace UnityEngine;

public abstract class PropertyAttribute : Attribute
{
}
