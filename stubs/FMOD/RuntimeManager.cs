// A plain stand-in for FMOD Studio (not FMOD itself): it keeps the state of an event and plays no sound.
using FMOD.Studio;

namespace FMODUnity;

public static class RuntimeManager
{
    /// <summary>
    /// Gives no instance for an empty path.
    /// </summary>
    public static EventInstance CreateInstance(string path) => string.IsNullOrEmpty(path) ? null : new EventInstance(path);
}
