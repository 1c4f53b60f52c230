// A plain stand-in for the Unity engine (not the engine itself): only what the game and the example call.
using System;

namespace UnityEngine;

public abstract class PropertyAttribute : Attribute
{
}
