// A plain stand-in for the Unity engine (not the engine itself): only what the game and the example call.
namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
}
