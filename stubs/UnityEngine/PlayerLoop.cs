// A plain stand-in for the Unity engine, not the engine.
using System.Linq;

namespace UnityEngine;

/// <summary>
/// The host's call: one step of the player loop over a scene root's hierarchy.
/// </summary>
public static class PlayerLoop
{
    public static void RunStep(GameObject root)
    {
        foreach (var behaviour in root.Hierarchy().OfType<Behaviour>().Where(x => x && x.isActiveAndEnabled && !x._started))
        {
            behaviour._started = true;
            behaviour.Send("Start");
        }
        foreach (var behaviour in root.Hierarchy().OfType<Behaviour>().Where(x => x && x.isActiveAndEnabled && x._started))
        {
            behaviour.Send("FixedUpdate");
        }
    }
}
