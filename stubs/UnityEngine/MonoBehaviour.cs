// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
}
