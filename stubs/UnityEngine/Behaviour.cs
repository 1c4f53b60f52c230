// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class Behaviour : Component
{
    public bool enabled { get; set; } = true;

    public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
}
