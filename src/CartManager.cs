/*
 * Shows the player's cart inventory as a grid of UI items built from a prefab. Every load rebuilds
 * the whole grid: old items are destroyed, the list is cleared, and one UI item is created per
 * cart entry. A player must be registered with GameManager before any load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CartManager : MonoBehaviour
{

    private PlayerController player;

    public GridLayoutGroup _grid;
    public CartUIItem _prefab;

    public List<CartUIItem> _currentItems = new List<CartUIItem>();
    //Mostrar os itens no Cart Dentro da home
    internal void LoadInventory()
    {
        // Toggles visibility, but the grid is rebuilt in either case.
        if (gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }

        ForceLoad();
    }

    public void ForceLoad()
    {
        player = GameManager.GetPlayer();
        var cartItems = player.GetCartInventory();
        foreach (var item in _currentItems)
        {
            Destroy(item.gameObject);
        }
        _currentItems.Clear();
        foreach (var item in cartItems)
        {
            CreateCartUIItem(item);
        }
    }

    internal void RemoveItem(string itemId)
    {
        // Removes from the player's cart directly; the rebuild then shows the result.
        player._cartInventory.Remove(itemId);
        ForceLoad();
    }

    private void CreateCartUIItem(string item)
    {
        CartUIItem itemUI = Create.Object<CartUIItem>(_prefab);

        // When creation fails, the entry is skipped and not tracked.
        if (itemUI == null)
        {
            return;
        }
        itemUI.transform.SetParent(_grid.transform);

        itemUI.Configure(item, this);
        _currentItems.Add(itemUI);
    }
}
