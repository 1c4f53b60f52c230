// A plain stand-in for the Unity engine (not the engine itself): only what the game and the example call.
namespace UnityEngine;

/// <summary>
/// A default one has zero hashes.
/// </summary>
public struct AnimatorStateInfo
{
    internal AnimatorStateInfo(string name)
    {
        shortNameHash = Animator.StringToHash(name);
        fullPathHash = Animator.StringToHash("Base Layer." + name);
    }

    public int fullPathHash { get; }

    public int shortNameHash { get; }

    public bool IsName(string name) => Animator.StringToHash(name) == shortNameHash || Animator.StringToHash(name) == fullPathHash;
}
