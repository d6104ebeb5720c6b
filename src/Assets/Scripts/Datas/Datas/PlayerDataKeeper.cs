/*
 * Bundles one colour's health, points and level keepers, forwards their values as read-only
 * properties, and resets all three together at StartGame. DataManager holds one per colour and
 * routes events directly to the active colour's inner keepers, not through this class.
 */
using UnityEngine;

namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// PlayerDataKeeper.
    /// </summary>
    [System.Serializable]
    public class PlayerDataKeeper : IDataKeeper
    {
        /// <summary>
        /// HealthKeeper.
        /// </summary>
        public HealthKeeper HealthKeeper;

        /// <summary>
        /// PointKeeper.
        /// </summary>
        public PointKeeper PointKeeper;

        /// <summary>
        /// LevelKeeper.
        /// </summary>
        public LevelKeeper LevelKeeper;

        /// <summary>
        /// Health.
        /// </summary>
        public int Health
        {
            get { return HealthKeeper.Health; }
        }

        /// <summary>
        /// HealthAmount.
        /// </summary>
        public float HealthAmount
        {
            get { return HealthKeeper.Amount; }
        }

        /// <summary>
        /// IsPinch.
        /// </summary>
        public bool IsPinch
        {
            get { return HealthKeeper.IsPinch; }
        }

        /// <summary>
        /// IsDead.
        /// </summary>
        public bool IsDead
        {
            get { return HealthKeeper.IsDead; }
        }

        /// <summary>
        /// Point.
        /// </summary>
        public int Point
        {
            get { return PointKeeper.Point; }
        }

        /// <summary>
        /// CanLevelUp.
        /// </summary>
        public bool CanLevelUp
        {
            // Compares the points with the level threshold of PointKeeper.Type, read through
            // DataManager, so the inner keepers' Type fields must equal this keeper's colour.
            get { return PointKeeper.CanLevelUp; }
        }

        /// <summary>
        /// Level.
        /// </summary>
        public int Level
        {
            get { return LevelKeeper.Level; }
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            // Order does not affect the values: health refills, points go to 0 and level goes to
            // 1, and none of them reads the others.
            HealthKeeper.StartGame();
            PointKeeper.StartGame();
            LevelKeeper.StartGame();
        }
    }
}
