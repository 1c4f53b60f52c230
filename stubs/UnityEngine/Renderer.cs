// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Renderer : Component
{
    /// <summary>
    /// In world space: the local bounds moved by the transform's position.
    /// </summary>
    public Bounds bounds
    {
        get
        {
            var local = LocalBounds();
            return new Bounds(local.center + transform.position, local.size);
        }
    }

    internal virtual Bounds LocalBounds() => new Bounds();
}
