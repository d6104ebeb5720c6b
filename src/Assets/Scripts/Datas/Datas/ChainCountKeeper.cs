/*
 * Counts consecutive kills in the Game state, keeps the longest chain of the current game, and
 * turns the chain into a point bonus. An attack resets the current chain but not the maximum.
 */
using UnityEngine;

namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// ChainCountKeeper.
    /// </summary>
    [System.Serializable]
    public class ChainCountKeeper : IDataKeeper
    {
        /// <summary>
        /// ChainCount.
        /// </summary>
        public int ChainCount { get; private set; }

        /// <summary>
        /// MaxChainCount.
        /// </summary>
        public int MaxChainCount { get; private set; }

        /// <summary>
        /// PointCorrection.
        /// </summary>
        public int PointCorrection
        {
            // The bonus is the chain minus one, capped at 4: chain 1 gives 0, chain 3 gives 2, and
            // chain 6 or more gives 4. A chain of 0 gives -1.
            get { return Mathf.Min(ChainCount - 1, 4); }
        }

        /// <summary>
        /// Counted.
        /// </summary>
        public static event System.Action Counted;

        /// <summary>
        /// Count.
        /// </summary>
        public void Count()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            ChainCount++;
            
            MaxChainCount = Mathf.Max(ChainCount, MaxChainCount);

            // Counted fires only after both counts are updated.
            if (Counted != null)
            {
                Counted();
            }
        }

        /// <summary>
        /// Reset.
        /// </summary>
        public void Reset()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            ChainCount = 0;
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            ChainCount = 0;
            MaxChainCount = 0;
        }
    }
}
