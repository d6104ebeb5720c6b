/*
 * Holds one colour's health between 0 and MaxHealth and changes it by one on each Damage or Heal
 * in the Game state. From it, it derives a fill ratio, a one-health pinch flag and a dead flag.
 * Damaged and Healed are static, so one subscription hears both colours' keepers.
 */
using UnityEngine;

namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// HealthKeeper.
    /// </summary>
    [System.Serializable]
    public class HealthKeeper : IDataKeeper
    {
        /// <summary>
        /// MaxHealth.
        /// </summary>
        public int MaxHealth;

        /// <summary>
        /// Health.
        /// </summary>
        private int health;

        /// <summary>
        /// Health.
        /// </summary>
        public int Health
        {
            get { return health; }
            // Clamping makes Damage at 0 and Heal at MaxHealth leave health unchanged, but the
            // events still fire. MaxHealth must be set before StartGame, which fills health to it.
            private set { health = Mathf.Clamp(value, 0, MaxHealth); }
        }

        /// <summary>
        /// Amount.
        /// </summary>
        public float Amount
        {
            // For example, MaxHealth 3 and Health 2 give 0.667.
            get { return Mathf.Clamp01((float)Health / MaxHealth); }
        }

        /// <summary>
        /// IsPinch.
        /// </summary>
        public bool IsPinch
        {
            // Only exactly one health left counts; 0 is dead, not pinch.
            get { return Health == 1; }
        }

        /// <summary>
        /// IsDead.
        /// </summary>
        public bool IsDead
        {
            get { return Health == 0; }
        }

        /// <summary>
        /// Damaged.
        /// </summary>
        public static event System.Action Damaged;

        /// <summary>
        /// Healed.
        /// </summary>
        public static event System.Action Healed;

        /// <summary>
        /// Damage.
        /// </summary>
        public void Damage()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            Health--;

            if (Damaged != null)
            {
                Damaged();
            }
        }

        /// <summary>
        /// Heal.
        /// </summary>
        public void Heal()
        {
            if (StateKeeper.State != StateType.Game)
            {
                return;
            }

            Health++;

            if (Healed != null)
            {
                Healed();
            }
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            Health = MaxHealth;
        }
    }
}
