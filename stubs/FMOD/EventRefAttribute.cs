// A plain stand-in for FMOD Studio (not FMOD itself): it keeps the state of an event and plays no sound.
namespace FMODUnity;

public class EventRefAttribute : System.Attribute
{
}
