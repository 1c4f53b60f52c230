// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine.EventSystems;

public interface IEndDragHandler
{
    void OnEndDrag(PointerEventData eventData);
}
