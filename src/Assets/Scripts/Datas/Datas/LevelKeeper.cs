/*
 * Tracks one colour's level, starting at 1, and raises it from that colour's accumulated points,
 * read through DataManager. Type must be this keeper's own colour, or it levels from the other
 * colour's points.
 */
namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// LevelKeeper.
    /// </summary>
    [System.Serializable]
    public class LevelKeeper : IDataKeeper
    {
        /// <summary>
        /// Type.
        /// </summary>
        public ColorType Type;

        /// <summary>
        /// Level.
        /// </summary>
        public int Level { get; private set; }

        /// <summary>
        /// LevelUpped.
        /// </summary>
        public static event System.Action LevelUpped;

        /// <summary>
        /// LevelKeeper.
        /// </summary>
        public LevelKeeper()
        {
            Level = 1;
        }

        /// <summary>
        /// LevelUp.
        /// </summary>
        public void LevelUp()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            var isLevelUped = false;

            // Points are never spent, so the level climbs until level x 5 exceeds the points. For
            // example, at level 1 with 12 points it rises to 2 (10 ≤ 12), then to 3, and stops
            // there (15 > 12).
            while (DataManager.Instance.CanLevelUp(Type))
            {
                Level++;
                isLevelUped = true;
            }

            if (!isLevelUped)
            {
                return;
            }

            // Fires once per call, even when several levels were gained.
            if (LevelUpped != null)
            {
                LevelUpped();
            }
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            Level = 1;
        }
    }
}
