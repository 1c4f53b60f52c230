/*
 * Checks sound events: the sound command's logged lifecycle, that Create makes one event and
 * SetValue needs it, and that a released event can be created and played again.
 */
using Xunit;

public class SoundTests : GameTest
{
    [Fact]
    public void TheSoundCommandStartsSetsAndReleasesAnEvent()
    {
        var output = Output(() => Run("sound Music Volume 0.5"));
        Assert.Contains("started: event:/Music, playing True, released False, Volume 0", output);
        Assert.Contains("set: event:/Music, playing True, released False, Volume 0.5", output);
        Assert.Contains("stopped with release: event:/Music, playing False, released True, Volume 0.5", output);
    }

    [Fact]
    public void CreateMakesOneInstanceAndSetValueNeedsIt()
    {
        var sound = new FMODEventWithOneParam { Key = FMODHelper.EventKey + "Music", ParameterName = "Volume" };
        // Before Create there is no parameter, so SetValue logs an error and sets nothing.
        Assert.Contains("Cannot set a null parameter value!", Output(() => sound.SetValue(1)));
        Assert.Null(sound.Parameter);
        sound.Create();
        var first = sound.Event;
        sound.Create();
        Assert.Same(first, sound.Event);
    }

    [Fact]
    public void AReleasedEventIsCreatedAnewAndPlaysAgain()
    {
        var sound = new FMODEvent { Key = FMODHelper.EventKey + "Music" };
        sound.Create();
        sound.StopWithRelease();
        // Create after a release gives a fresh event that Start can play.
        sound.Create();
        sound.Start();
        Assert.True(sound.Event.IsPlaying);
    }
}
