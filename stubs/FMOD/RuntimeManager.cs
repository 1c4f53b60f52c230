// A plain stand-in for FMOD Studio: it keeps an event's state and plays no sound.
using FMOD.Studio;

namespace FMODUnity;

public static class RuntimeManager
{
    /// <summary>
    /// Gives no instance for an empty path.
    /// </summary>
    public static EventInstance CreateInstance(string path) => string.IsNullOrEmpty(path) ? null : new EventInstance(path);
}
