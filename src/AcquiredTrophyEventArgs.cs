/*
 * Event data naming which trophy was gained and for which record type, both fixed when the object
 * is built.
 */
using System;

public class AcquiredTrophyEventArgs : EventArgs
{
    public AcquiredTrophyEventArgs(TrophyType trophyType, RecordType recordType)
    {
        TrophyType = trophyType;
        RecordType = recordType;
    }

    public TrophyType TrophyType { get; private set; }
    public RecordType RecordType { get; private set; }
}
