/*
 * Keeps the hand's icons through Instance: AddUIItem instantiates the prefab under the grid,
 * configures it by item id and lists it in _currentItems; RemoveUIItem unlists it and destroys its
 * object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the items in the player's hand.
/// </summary>
public class UIInventory : Singleton<UIInventory>
{
    public GridLayoutGroup _grid;
    public GameItemUI _prefab;

    public List<GameItemUI> _currentItems = new List<GameItemUI>();

    public static void AddUIItem(string itemId)
    {
        GameItemUI itemUI = Create.Object<GameItemUI>(Instance._prefab);
        itemUI.transform.SetParent(Instance._grid.transform);

        itemUI.Configure(itemId);
        Instance._currentItems.Add(itemUI);
    }

    public static void RemoveUIItem(GameItemUI ui)
    {
        Instance._currentItems.Remove(ui);
        Destroy(ui.gameObject);
    }
}
