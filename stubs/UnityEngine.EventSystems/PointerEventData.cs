// A plain stand-in for the Unity engine (not the engine itself): only what the game and the example call.
namespace UnityEngine.EventSystems;

public class PointerEventData
{
    public Vector2 position;
}
