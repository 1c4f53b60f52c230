/*
 * Checks patients in the Village: the balloon over each one, days passing and death, lookup and
 * saving of patient data by id, item lookup by name, click logging, and a patient whose data
 * cannot be found.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PatientTests : GameTest
{
    [Fact]
    public void TheBalloonShowsUpToThreeNeedsAndFollowsTheirCount()
    {
        CarryToVillage("pill", "herb");
        // Bruno's balloon shows the first three of his needs; once the pill is spent the later
        // herb moves into the third slot.
        Assert.Equal(new[] { "Pill", "Herb", "Potion" }, Pictures("Bruno"));
        Run("use pill Bruno");
        Assert.Equal(new[] { "Herb", "Potion", "Herb" }, Pictures("Bruno"));
        Run("use herb Ana");
        // Curing Ana hides her balloon.
        Assert.False(Balloon("Ana").gameObject.activeInHierarchy);
    }

    [Fact]
    public void DaysPassForPatientsWhenTheirPlaceIsShownAgain()
    {
        CarryToVillage("herb");
        Run("use herb Ana");
        EndDay();
        // After waking, three moves right lead back to the Village, whose showing passes the day:
        // cured Ana turns Neutral with two days left and may change again, while Bruno dies.
        Run("click WakeUp", "right", "right", "right");
        Assert.Equal(PatientState.Neutral, Patient("Ana")._currentInfo._currentState);
        Assert.True(Patient("Ana")._currentInfo._canChangeState);
        Assert.Equal(2, Patient("Ana")._currentInfo._daysLeft);
        Assert.Equal(PatientState.Death, Patient("Bruno")._currentInfo._currentState);
        Assert.Equal(1, GameManager.GetDeaths());
    }

    [Fact]
    public void APatientPassesADayForEachDayGoneByAndDiesAtZero()
    {
        CarryToVillage("herb");
        // With the day set to two, the next showing of the Village passes two days, taking Ana
        // from two days to zero and to death; the deaths count reaches two.
        GameManager.Instance._currentDay = 2;
        Run("left", "right");
        Assert.Equal(0, Patient("Ana")._currentInfo._daysLeft);
        Assert.Equal(PatientState.Death, Patient("Ana")._currentInfo._currentState);
        Assert.Equal(2, GameManager.GetDeaths());
    }

    [Fact]
    public void PatientDataIsFoundAndSavedByIdWithCaseIgnored()
    {
        Assert.Equal("Ana", PatientManager.GetPatientInfo("aNA").Id);
        Assert.Null(PatientManager.GetPatientInfo("Nobody"));
        var patient = Create.Object(PatientManager.GetPatientInfo("Ana").Prefab);
        var info = patient._currentInfo = new PatientInfo { Id = "ANA" };
        patient.SaveInfos();
        // Saving with id ANA replaces the entry found by case-insensitive id, so a later lookup
        // returns that same object.
        Assert.Same(info, PatientManager.GetPatientInfo("ana"));
        patient._currentInfo = new PatientInfo { Id = "Nobody" };
        patient.SaveInfos();
        Assert.Equal(2, PatientManager.Instance._patientData.Count);
    }

    [Fact]
    public void ItemsAreFoundByNameWithCaseIgnored()
    {
        Assert.Equal("Herb", GameItemDataBase.GetGameItem("hERB").Name);
        Assert.Equal("Potion", GameItemDataBase.GetItemImage("potion").name);
        Assert.Null(GameItemDataBase.GetItemImage("Salt"));
    }

    [Fact]
    public void ClickingAPatientLogsIt()
    {
        CarryToVillage("herb");
        Assert.Equal("Patient", Output(() => Run("click Ana")).Trim());
    }

    [Fact]
    public void APatientWithoutDataLogsAndGetsNoBalloon()
    {
        var stranger = Create.Object(PatientManager.GetPatientInfo("Ana").Prefab);
        stranger.transform.SetParent(Root.transform);
        // Once parented under the root the stranger takes part in the step, which finds no data
        // for it, logs the warning and builds no balloon.
        Assert.Equal("Warning: Cannot find currentInfos", Output(() => PlayerLoop.RunStep(Root)).Trim());
        Assert.Empty(stranger.BalloonPivot);
    }

    /// <summary>
    /// Single throws unless exactly one balloon sits under the pivot.
    /// </summary>
    private static PatientBalloon Balloon(string id) => Patient(id).BalloonPivot.Cast<Transform>().Single().GetComponent<PatientBalloon>();

    private static string[] Pictures(string id)
    {
        var balloon = Balloon(id);
        // Renderers without a sprite are skipped, so fewer than three needs give a shorter array.
        return new[] { balloon._renderItem1, balloon._renderItem2, balloon._renderItem3 }.Where(x => x.sprite).Select(x => x.sprite.name).ToArray();
    }
}
