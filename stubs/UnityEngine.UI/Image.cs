// A plain stand-in for the Unity engine, not the engine.
namespace UnityEngine.UI;

public class Image : Behaviour
{
    public Sprite sprite;
}
