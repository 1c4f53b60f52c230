using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An entry of the cart panel; a click takes its item into the hand.
/// </summary>
public class CartUIItem : MonoBehaviour
{
    public Image _image;
    public string _itemId;

    private CartManager _manager;

    internal void Configure(string itemId, CartManager manager)
    {
        _itemId = itemId;
        _manager = manager;
        _image.sprite = GameItemDataBase.GetItemImage(itemId);
    }

    public void OnClick()
    {
        GameManager.GetPlayer().AddItem(_itemId);
        _manager.RemoveItem(_itemId);
    }
}
