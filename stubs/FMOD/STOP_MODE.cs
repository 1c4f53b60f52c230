// A plain stand-in for FMOD Studio: it keeps an event's state and plays no sound.
namespace FMOD.Studio;

public enum STOP_MODE
{
    ALLOWFADEOUT,
    IMMEDIATE
}
