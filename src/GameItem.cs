/*
 * Serializable item that pairs a display name with a sprite.
 */
using UnityEngine;

[System.Serializable]
public class GameItem
{
    public string Name;
    public Sprite Image;
}
