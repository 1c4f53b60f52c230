// A plain stand-in for the Unity engine, not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
    internal readonly List<Transform> _children = new List<Transform>();

    public Vector3 localPosition;

    public Transform parent { get; internal set; }

    public Vector3 position
    {
        get => parent == null ? localPosition : parent.position + localPosition;
        set => localPosition = parent == null ? value : value - parent.position;
    }

    /// <summary>
    /// Keeps the world position; an object that becomes active in the hierarchy is activated.
    /// </summary>
    public void SetParent(Transform parent)
    {
        var wasActive = gameObject.activeInHierarchy;
        var worldPosition = position;
        this.parent?._children.Remove(this);
        this.parent = parent;
        parent?._children.Add(this);
        position = worldPosition;
        if (!wasActive)
        {
            gameObject.Activate();
        }
    }

    public IEnumerator GetEnumerator() => _children.ToList().GetEnumerator();
}
