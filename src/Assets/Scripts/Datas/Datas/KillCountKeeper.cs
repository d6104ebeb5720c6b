/*
 * Counts monster kills made while the state is Game and ignores kills in any other state.
 * StartGame sets the count back to zero. Unlike the chain, attacks never reset it.
 */
namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// KillCountKeeper.
    /// </summary>
    [System.Serializable]
    public class KillCountKeeper : IDataKeeper
    {
        /// <summary>
        /// KillCount.
        /// </summary>
        public int KillCount { get; private set; }

        /// <summary>
        /// Count.
        /// </summary>
        public void Count()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            KillCount++;
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            KillCount = 0;
        }
    }
}
