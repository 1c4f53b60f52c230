using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// An item's icon; dropping it offers the item to the patients under it.
/// </summary>
public class GameItemUI : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public Image _image;
    public GameItem _item;

    public void Configure(string itemId)
    {
        _item = GameItemDataBase.GetGameItem(itemId);
        _image.sprite = GameItemDataBase.GetItemImage(itemId);
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        GameManager.TryUseGameItem(this, new Bounds(transform.position, Vector3.zero), _item);
    }
}
