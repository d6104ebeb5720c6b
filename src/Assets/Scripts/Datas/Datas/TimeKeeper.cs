/*
 * Accumulates play time each frame in the Game state and fires Updated on every tick. Against
 * MaxTime it derives the remaining time, a 0–1 progress ratio and the end flag.
 */
using UnityEngine;

namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// TimeKeeper.
    /// </summary>
    [System.Serializable]
    public class TimeKeeper : IDataKeeper
    {
        /// <summary>
        /// MaxTime.
        /// </summary>
        public float MaxTime;

        /// <summary>
        /// ElapsedTime.
        /// </summary>
        public float ElapsedTime { get; private set; }

        /// <summary>
        /// RemainTime.
        /// </summary>
        public float RemainTime
        {
            // Offset by one: with MaxTime 60 it reads 61 at the start and 1 when IsEnd becomes
            // true.
            get { return MaxTime - ElapsedTime + 1; }
        }

        /// <summary>
        /// Amount.
        /// </summary>
        public float Amount
        {
            // Clamped, so it stays at 1 past MaxTime.
            get { return Mathf.Clamp01(ElapsedTime / MaxTime); }
        }

        /// <summary>
        /// IsEnd.
        /// </summary>
        public bool IsEnd
        {
            // Update keeps adding time past MaxTime while the state stays Game; this flag only
            // reports the end.
            get { return MaxTime <= ElapsedTime; }
        }

        /// <summary>
        /// Updated.
        /// </summary>
        public static event System.Action Updated;

        /// <summary>
        /// Update.
        /// </summary>
        public void Update()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            ElapsedTime += Time.deltaTime;

            if (Updated != null)
            {
                Updated();
            }
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            ElapsedTime = 0;
        }
    }
}
