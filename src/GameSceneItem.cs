using UnityEngine;

/// <summary>
/// A clickable scene sprite; by default a click moves to PlaceToGo.
/// </summary>
public class GameSceneItem : MonoBehaviour
{
    private SpriteRenderer _render;
    public string PlaceToGo = string.Empty;

    protected virtual void Awake()
    {
        _render = GetComponent<SpriteRenderer>();
    }
    /// <summary>
    /// Uses the sprite's local bounds, so the object's position is not applied.
    /// </summary>
    public virtual Bounds GetBounds()
    {
        return _render.sprite.bounds;
    }

    public virtual void OnClick()
    {
        PlaceManager.ChangePlace(PlaceToGo);
    }
}
