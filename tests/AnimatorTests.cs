/*
 * Exercises the camera's animator manager in the built scene: exit listeners fire before the next
 * state's enter listeners, removed listeners fall silent, setter and query calls reach the
 * animator, unknown states are refused, and the manager stays enabled only while it has listeners.
 * Each test starts after one player-loop step on a fresh scene.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AnimatorTests : GameTest
{
    private static AnimatorManager Camera => CameraManager.Instance._animatorManager;

    [Fact]
    public void ListenersHearTheCameraLeaveAStateBeforeEnteringTheNext()
    {
        var calls = new List<string>();
        AnimatorStateChange enterChangePlace = state => calls.Add("enter ChangePlace");
        Camera.AddListenerOnExit("Idle", state => calls.Add("exit Idle"));
        Camera.AddListenerOnEnter("ChangePlace", enterChangePlace);
        // A step with no move changes no state, so nothing has fired yet.
        PlayerLoop.RunStep(Root);
        Assert.Empty(calls);
        Run("right");
        Assert.Equal(new[] { "exit Idle", "enter ChangePlace" }, calls);
        Camera.RemoveListenerOnEnter("ChangePlace", enterChangePlace);
        Camera.SetState("Idle");
        PlayerLoop.RunStep(Root);
        // The move prints nothing, and with the enter listener gone only the exit listener adds a
        // call.
        Assert.Equal("", Output(() => Run("left")));
        Assert.Equal(new[] { "exit Idle", "enter ChangePlace", "exit Idle" }, calls);
    }

    [Fact]
    public void BridgeCallsReachTheAnimator()
    {
        Camera.SetState("DayFinish");
        Camera.SetInteger("Light", 2);
        Camera.SetFloat("Speed", 0.5f);
        Camera.SetBool("Dark", true);
        Assert.True(Camera.IsPlaying("DayFinish"));
        Assert.Equal(Animator.StringToHash("DayFinish"), Camera.CurrentState);
        Assert.Equal(2, Camera.GetAnimator().GetInteger("Light"));
        Assert.Equal(0.5f, Camera.GetAnimator().GetFloat("Speed"));
        Assert.True(Camera.GetAnimator().GetBool("Dark"));
    }

    [Fact]
    public void AStateTheAnimatorLacksIsRefused()
    {
        Assert.Contains("Cannot Add EventListener: Jump", Output(() => Camera.AddListenerOnEnter("Jump", state => { })));
        // A refused listener does not switch the manager on.
        Assert.False(Camera.enabled);
    }

    [Fact]
    public void WithoutListenersTheManagerSwitchesItselfOff()
    {
        AnimatorStateChange callBack = state => { };
        Assert.False(Camera.enabled);
        Camera.AddListenerOnExit("Idle", callBack);
        Assert.True(Camera.enabled);
        Camera.RemoveListenerOnExit("Idle", callBack);
        // The switch-off is checked after a move that prints nothing.
        Assert.Equal("", Output(() => Run("right")));
        Assert.False(Camera.enabled);
    }
}
