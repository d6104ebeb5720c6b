/*
 * Accumulates one colour's points, each kill adding its base value plus the chain bonus, and
 * reports whether they reach the threshold for that colour's next level. The threshold is level x
 * 5, where the level comes from DataManager by Type, so Type must match the owning colour.
 */
namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// PointKeeper.
    /// </summary>
    [System.Serializable]
    public class PointKeeper : IDataKeeper
    {
        /// <summary>
        /// LevelUpPoint.
        /// </summary>
        private const int LevelUpPoint = 5;

        /// <summary>
        /// Type.
        /// </summary>
        public ColorType Type;

        /// <summary>
        /// Point.
        /// </summary>
        public int Point { get; private set; }

        /// <summary>
        /// NextLevelUpPoint.
        /// </summary>
        public int NextLevelUpPoint
        {
            get { return GetLevelUpPoint(Type); }
        }

        /// <summary>
        /// CanLevelUp.
        /// </summary>
        public bool CanLevelUp
        {
            // Points are cumulative and are not reduced on level-up. At level 2 the threshold is
            // 10, so 10 or more points allow another level.
            get { return NextLevelUpPoint <= Point; }
        }

        /// <summary>
        /// Received.
        /// </summary>
        public static event System.Action Received;

        /// <summary>
        /// Receive.
        /// </summary>
        public void Receive(int point)
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            // The bonus is read from the active chain, which has already counted this kill. For
            // example, base 3 at chain 2 adds 4.
            Point += (point + DataManager.Instance.PointCorrection);

            if (Received != null)
            {
                Received();
            }
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            Point = 0;
        }

        /// <summary>
        /// GetLevelUpPoint.
        /// </summary>
        public static int GetLevelUpPoint(int level)
        {
            return level * LevelUpPoint;
        }

        /// <summary>
        /// GetLevelUpPoint.
        /// </summary>
        public static int GetLevelUpPoint(ColorType type)
        {
            return GetLevelUpPoint(DataManager.Instance.GetLevel(type));
        }
    }
}
