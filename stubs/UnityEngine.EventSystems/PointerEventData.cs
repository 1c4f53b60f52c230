// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine.EventSystems;

public class PointerEventData
{
    public Vector2 position;
}
