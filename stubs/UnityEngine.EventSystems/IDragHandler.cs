// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine.EventSystems;

public interface IDragHandler
{
    void OnDrag(PointerEventData eventData);
}
