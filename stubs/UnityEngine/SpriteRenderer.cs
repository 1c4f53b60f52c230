// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class SpriteRenderer : Renderer
{
    public Sprite sprite;

    internal override Bounds LocalBounds() => sprite ? sprite.bounds : base.LocalBounds();
}
