/*
 * Measures the seconds since the last hit during the Game state, and the longest such stretch this
 * game. Attacks call Reset, which zeroes only the current stretch and runs in any state.
 */
using UnityEngine;

namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// NoDamageTimeKeeper.
    /// </summary>
    [System.Serializable]
    public class NoDamageTimeKeeper : IDataKeeper
    {
        /// <summary>
        /// NoDamageTime.
        /// </summary>
        private float noDamageTime;

        /// <summary>
        /// NoDamageTime.
        /// </summary>
        public int NoDamageTime
        {
            // Floored here, while the maximum uses the ceiling, so after 2.3 s NoDamageTime is 2
            // but MaxNoDamageTime is 3.
            get { return Mathf.FloorToInt(noDamageTime); }
        }

        /// <summary>
        /// MaxNoDamageTime.
        /// </summary>
        public int MaxNoDamageTime { get; private set; }

        /// <summary>
        /// Update.
        /// </summary>
        public void Update()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            // Time.deltaTime is the frame time, so this expects to be called once per frame, as
            // DataManager.Update does.
            noDamageTime += Time.deltaTime;

            if (MaxNoDamageTime < Mathf.CeilToInt(noDamageTime))
            {
                MaxNoDamageTime = Mathf.CeilToInt(noDamageTime);
            }
        }

        /// <summary>
        /// Reset.
        /// </summary>
        public void Reset()
        {
            noDamageTime = 0;
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            noDamageTime = 0;
            MaxNoDamageTime = 0;
        }
    }
}
