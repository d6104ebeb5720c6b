/// <summary>
/// DifficultyKeeper
/// </summary>
public static class DifficultyKeeper
{
    /// <summary>
    /// Difficulty
    /// </summary>
    private static DifficultyType difficulty;

    /// <summary>
    /// Difficulty
    /// </summary>
    public static DifficultyType Difficulty
    {
        get { return difficulty; }
        set
        {
            // Assigning the current value returns here, so Changed fires only on a real change.
            // The initial value is the enum's default.
            if (difficulty == value)
            {
                return;
            }

            difficulty = value;
            
            // Subscribers run synchronously inside the setter, after the new value is stored.
            if (Changed != null)
            {
                Changed();
            }
        }
    }

    /// <summary>
    /// Changed
    /// </summary>
    public static event System.Action Changed;
}
