/*
 * Walks the healer between places and checks the place reached, the move counter, the day, the
 * timer and the bed, including moves that are refused or end the day early.
 */
using Xunit;

public class PlaceTests : GameTest
{
    [Fact]
    public void TheGameStartsAtHome()
    {
        Assert.Equal("Home", Place);
        Assert.False(Commands.Find<HomeManager>(Root).gameObject.activeSelf);
        Assert.False(Commands.Find<CartManager>(Root).gameObject.activeSelf);
        Assert.Same(Commands.Find<PlayerController>(Root), GameManager.GetPlayer());
    }

    [Fact]
    public void WalkingGoesToTheNeighbourAndNowhereWithoutOne()
    {
        // Home has no left neighbour, so walking left stays there.
        Run("left");
        Assert.Equal("Home", Place);
        Run("right");
        Assert.Equal("Yard", Place);
        Run("left");
        Assert.Equal("Home", Place);
    }

    [Fact]
    public void ASceneItemLeadsToItsPlaceAndAnEmptyOneNowhere()
    {
        CarryToVillage("herb");
        Run("click Well");
        Assert.Equal("Village", Place);
        Run("left", "left", "click Door");
        Assert.Equal("Home", Place);
    }

    [Fact]
    public void ASceneItemsBoundsStandWhereItIs()
    {
        // The centre is the sprite's local bounds moved by the cart's position, giving 3.
        Assert.Equal(3, Commands.Find<CartScript>(Root).GetBounds().center.x);
    }

    [Fact]
    public void MovesCountFromTheGateAndTheEleventhEndsTheDay()
    {
        CarryToVillage("herb");
        Assert.True(GameManager.TimerEnable);
        // Only the step from the Gate to the Village has counted so far.
        Assert.Equal(1, GameManager.Instance._currentPlaceChange);
        Run("left");
        Assert.Equal(1, GameManager.Instance._skyAnimator.GetInteger("State"));
        Run("right", "left", "right", "left", "right", "left", "right", "left");
        // One move plus eight more make ten, the limit this assertion expects.
        Assert.Equal(GameManager.Instance._maxPlaceChange, GameManager.Instance._currentPlaceChange);
        Run("right");
        // The eleventh move leads to NoEnergy instead, advancing the day and resetting counter and
        // timer.
        Assert.Equal("NoEnergy", Place);
        Assert.Equal(1, GameManager.GetDay());
        Assert.Equal(0, GameManager.Instance._currentPlaceChange);
        Assert.False(GameManager.TimerEnable);
        Assert.True(CameraManager.Instance._animatorManager.IsPlaying("DayFinish"));
    }

    [Fact]
    public void LeavingTheYardWithNothingInHandKeepsTheHealerThere()
    {
        // With an empty hand the second move is refused with a message, leaving the healer in the
        // Yard.
        Assert.Contains("Take items from the cart", Output(() => Run("right", "right")));
        Assert.Equal("Yard", Place);
        Run("click Door");
        Assert.Equal("Home", Place);
        CarryToVillage("herb");
        Assert.Equal("Village", Place);
    }

    [Fact]
    public void TheGateEndsTheDayTheNormalWay()
    {
        CarryToVillage("herb");
        Run("left", "click Gate");
        Assert.Equal("Home", Place);
        Assert.Equal(0, GameManager.GetDay());
    }

    [Fact]
    public void TheBedShowsWhileTheTimerRunsAndEndsTheDayBadlyAtTheMoveLimit()
    {
        var bed = Commands.Find<BedScript>(Root).gameObject;
        Assert.False(bed.activeSelf);
        CarryToVillage("herb");
        Run("left", "left", "left", "click Bed");
        Assert.True(bed.activeSelf);
        Assert.Equal("Home", Place);
        // The counter is forced to the limit, so the bed ends the day in NoEnergy without changing
        // the day count.
        GameManager.Instance._currentPlaceChange = GameManager.Instance._maxPlaceChange;
        Run("click Bed");
        Assert.Equal("NoEnergy", Place);
        Assert.Equal(0, GameManager.GetDay());
    }
}
