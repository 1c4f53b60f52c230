/*
 * Clicking the cart toggles the linked cart manager's inventory view.
 */
using UnityEngine;
using UnityEngine.UI;

public class CartScript : GameSceneItem
{
    public CartManager _cartInventory;

    public override void OnClick()
    {
        _cartInventory.LoadInventory();
    }
}
