// A plain stand-in for FMOD Studio (not FMOD itself): it keeps the state of an event and plays no sound.
namespace FMOD.Studio;

public enum STOP_MODE
{
    ALLOWFADEOUT,
    IMMEDIATE
}
