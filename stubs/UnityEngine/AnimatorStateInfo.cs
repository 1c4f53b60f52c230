// A plain stand-in for the Unity engine, not the engine.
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
