// A plain stand-in for FMOD Studio (not FMOD itself): it keeps the state of an event and plays no sound.
namespace FMOD.Studio;

public class ParameterInstance
{
    public float Value { get; private set; }

    public void setValue(float value)
    {
        Value = value;
    }
}
