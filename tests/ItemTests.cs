/*
 * Follows items from the storage buttons into the cart, from the cart into the hand, and from the
 * hand onto patients, checking the cart, the hand, the player's lists and each patient's needs and
 * state after every step.
 */
using System.Linq;
using Xunit;

public class ItemTests : GameTest
{
    [Fact]
    public void TheStorageOpensWithTheCartAndItsButtonsFillIt()
    {
        Run("click Storage", "herb", "pill", "potion");
        var cart = Commands.Find<CartManager>(Root);
        Assert.True(Commands.Find<HomeManager>(Root).gameObject.activeSelf);
        // Each button adds one cart entry whose picture carries the item's capitalised name.
        Assert.Equal(new[] { "Herb", "Pill", "Potion" }, cart._currentItems.Select(x => x._image.sprite.name));
        Run("click Storage");
        Assert.False(cart.gameObject.activeSelf);
    }

    [Fact]
    public void ACartEntryTakesItsItemIntoTheHand()
    {
        Run("click Storage", "herb", "pill", "click Storage", "click Cart", "take pill");
        // Taking the pill leaves only the herb in the cart list and puts the pill in the hand.
        Assert.Equal(new[] { "herb" }, GameManager.GetPlayer()._cartInventory);
        Assert.Equal(new[] { "Pill" }, Hand);
        Run("click Cart");
        Assert.False(Commands.Find<CartManager>(Root).gameObject.activeSelf);
    }

    [Fact]
    public void AnItemDroppedOnAPatientWhoNeedsItIsSpent()
    {
        CarryToVillage("herb", "pill");
        Run("use pill Ana", "use herb Well");
        // A pill Ana has no need of and a herb used on the Well are neither spent, so the hand is
        // unchanged.
        Assert.Equal(new[] { "Herb", "Pill" }, Hand);
        Assert.Equal(PatientState.Neutral, Patient("Ana")._currentInfo._currentState);
        Run("use herb Ana");
        Assert.Equal(PatientState.Cured, Patient("Ana")._currentInfo._currentState);
        Assert.Empty(Patient("Ana")._currentInfo._needList);
        Assert.Equal(new[] { "Pill", "Potion" }, Hand);
        Assert.Equal(new[] { "pill", "potion" }, GameManager.GetPlayer()._items);
    }

    [Fact]
    public void ANeedIsRemovedOncePerUseAndNotOnAPatientWhoChangedToday()
    {
        CarryToVillage("herb", "herb");
        Run("use herb Bruno");
        Assert.Equal(new[] { "pill", "potion", "herb" }, Patient("Bruno")._currentInfo._needList);
        // Marks Bruno as having already changed state today, so the second herb must not be spent.
        Patient("Bruno")._currentInfo._canChangeState = false;
        Run("use herb Bruno");
        Assert.Equal(new[] { "Herb" }, Hand);
        Assert.Equal(3, Patient("Bruno")._currentInfo._needList.Count);
    }
}
