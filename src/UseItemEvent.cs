using System;

public class UseItemEvent
{
    public GameItemUI UIItem;

    /// <summary>
    /// Reports whether the item was used.
    /// </summary>
    public Func<bool> Event;
}
