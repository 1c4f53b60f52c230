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
    /// The renderer's world bounds, so the object's position is applied.
    /// </summary>
    public virtual Bounds GetBounds()
    {
        return _render.bounds;
    }

    public virtual void OnClick()
    {
        PlaceManager.ChangePlace(PlaceToGo);
    }
}
