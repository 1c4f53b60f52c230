/*
 * Clicking the gate runs the normal day-finish handler without changing place.
 */
using UnityEngine;
using UnityEngine.UI;

public class GateScript : GameSceneItem
{
    public override void OnClick()
    {
        GameManager.PlayerFinishCommand();
    }
}
