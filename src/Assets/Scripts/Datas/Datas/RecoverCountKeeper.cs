/*
 * Counts heart pickups made while the state is Game, ignores pickups in any other state, and
 * returns to zero at StartGame. Pickups at full health still count, because DataManager calls this
 * alongside Heal.
 */
namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// RecoverCountKeeper.
    /// </summary>
    [System.Serializable]
    public class RecoverCountKeeper : IDataKeeper
    {
        /// <summary>
        /// RecoverCount.
        /// </summary>
        public int RecoverCount { get; private set; }

        /// <summary>
        /// Count.
        /// </summary>
        public void Count()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            RecoverCount++;
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            RecoverCount = 0;
        }
    }
}
