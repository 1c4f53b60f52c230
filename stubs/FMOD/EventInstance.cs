// A plain stand-in for FMOD Studio: it keeps an event's state and plays no sound.
using System.Collections.Generic;

namespace FMOD.Studio;

public class EventInstance
{
    private readonly Dictionary<string, ParameterInstance> _parameters = new Dictionary<string, ParameterInstance>();

    internal EventInstance(string path)
    {
        Path = path;
    }

    public string Path { get; }

    public bool IsPlaying { get; private set; }

    public bool IsReleased { get; private set; }

    /// <summary>
    /// A released instance does not start again.
    /// </summary>
    public void start()
    {
        IsPlaying = !IsReleased;
    }

    public void stop(STOP_MODE mode)
    {
        IsPlaying = false;
    }

    public void release()
    {
        IsReleased = true;
    }

    public void getParameter(string name, out ParameterInstance instance)
    {
        if (!_parameters.TryGetValue(name, out instance))
        {
            instance = _parameters[name] = new ParameterInstance();
        }
    }
}
