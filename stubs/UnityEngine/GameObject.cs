// A plain stand-in for the Unity engine, not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> _components = new List<Component>();

    public GameObject(string name = "GameObject")
    {
        this.name = name;
        transform = new Transform { gameObject = this };
    }

    public Transform transform { get; }

    public bool activeSelf { get; private set; } = true;

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value)
    {
        var wasActive = activeInHierarchy;
        activeSelf = value;
        // Only activation is handled: going inactive sends no OnDisable in this stub, unlike
        // Unity, which calls OnDisable on the object's enabled behaviours.
        if (!wasActive)
        {
            Activate();
        }
    }

    /// <summary>
    /// Adds what RequireComponent asks for first; on an active object Awake and OnEnable run at once.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        foreach (RequireComponent required in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
        {
            if (!_components.Any(required.type.IsInstanceOfType))
            {
                Add((Component)Activator.CreateInstance(required.type));
            }
        }
        return (T)Add(new T());
    }

    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

    private Component Add(Component component)
    {
        component.gameObject = this;
        _components.Add(component);
        if (activeInHierarchy)
        {
            component.Enable();
        }
        return component;
    }

    /// <summary>
    /// Runs Awake (the first time) and OnEnable on every component that is now active in the hierarchy.
    /// </summary>
    internal void Activate()
    {
        if (!activeInHierarchy)
        {
            return;
        }
        foreach (var component in _components.ToList())
        {
            component.Enable();
        }
        foreach (Transform child in transform)
        {
            child.gameObject.Activate();
        }
    }

    internal List<Component> Hierarchy() => _components.Concat(transform.Cast<Transform>().SelectMany(x => x.gameObject.Hierarchy())).ToList();

    internal GameObject Copy(Dictionary<Object, Object> map)
    {
        var copy = new GameObject(name) { activeSelf = activeSelf };
        copy.transform.localPosition = transform.localPosition;
        map[this] = copy;
        map[transform] = copy.transform;
        foreach (var component in _components)
        {
            var copied = (Component)Activator.CreateInstance(component.GetType());
            copied.gameObject = copy;
            copy._components.Add(copied);
            map[component] = copied;
        }
        foreach (Transform child in transform)
        {
            var childCopy = child.gameObject.Copy(map).transform;
            childCopy.parent = copy.transform;
            copy.transform._children.Add(childCopy);
        }
        return copy;
    }
}
