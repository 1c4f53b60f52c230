// A plain stand-in for FMOD Studio: it keeps an event's state and plays no sound.
namespace FMODUnity;

public class EventRefAttribute : System.Attribute
{
}
