using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The healer: the cart's items and the items in hand, by item id.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public List<string> _cartInventory = new List<string>();
    public List<string> _items = new List<string>();

    public void Start()
    {
        GameManager.RegisterPlayer(this);
    }

    public List<string> GetCartInventory()
    {
        return _cartInventory;
    }

    public void AddCartItem(string itemId)
    {
        _cartInventory.Add(itemId);
    }

    public void AddItem(string itemId)
    {
        _items.Add(itemId);
        UIInventory.AddUIItem(itemId);
    }

    public void TryLeavePlace(Vector3 position, Action then)
    {
        transform.position = position;
        then();
    }

    public void OnPlaceChange()
    {
        transform.position = Vector3.zero;
    }

    /// <summary>
    /// The patient takes the item only when it needs it and may still change state today; then the
    /// item leaves the hand.
    /// </summary>
    public bool TryUseItem(GameItemUI ui, GameItem item, Patient patient)
    {
        var used = false;
        GameManager.UseItem(new UseItemEvent
        {
            UIItem = ui,
            Event = () =>
            {
                if (!patient.CanUseItem(item) || !patient._currentInfo._canChangeState)
                {
                    return false;
                }

                patient.UseItem(item);
                patient.SaveInfos();
                _items.Remove(_items.FirstOrDefault(x => x.ToLower() == item.Name.ToLower()));
                used = true;
                return true;
            }
        });
        return used;
    }
}
