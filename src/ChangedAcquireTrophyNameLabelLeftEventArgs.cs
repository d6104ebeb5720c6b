/*
 * Event data holding a single float, Left, fixed when the object is built.
 */
using System;

public class ChangedAcquireTrophyNameLabelLeftEventArgs : EventArgs
{
    public ChangedAcquireTrophyNameLabelLeftEventArgs(float left)
    {
        Left = left;
    }

    public float Left { get; private set; }
}
