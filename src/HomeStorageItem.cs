/*
 * Clicking the storage opens or closes the home menu and the cart together.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeStorageItem : GameSceneItem
{
    public HomeManager _manager;

    public override void OnClick()
    {
        _manager.OnClickToOpen();
    }
}
