// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Sprite : Object
{
    public Bounds bounds;
}
