/*
 * Clicking the bed hands control to the game manager's bed command.
 */
using UnityEngine;
using UnityEngine.UI;

public class BedScript : GameSceneItem
{
    public override void OnClick()
    {
        GameManager.OnBedCommand();
    }
}
