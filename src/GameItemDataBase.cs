/*
 * Looks up game items by name in the singleton's list, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameItemDataBase : Singleton<GameItemDataBase>
{
    public List<GameItem> _Items = new List<GameItem>();

    public static Sprite GetItemImage(string name)
    {
        var item = GetGameItem(name);
        // Unknown names give a null sprite rather than an error.
        if (item == null)
        {
            return null;
        }
        return item.Image;
    }

    public static GameItem GetGameItem(string name)
    {
        name = name.ToLower();
        // The first match wins when names differ only in case.
        return Instance._Items.FirstOrDefault(x => x.Name.ToLower() == name);
    }
}
