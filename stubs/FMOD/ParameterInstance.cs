// A plain stand-in for FMOD Studio: it keeps an event's state and plays no sound.
namespace FMOD.Studio;

public class ParameterInstance
{
    public float Value { get; private set; }

    public void setValue(float value)
    {
        Value = value;
    }
}
