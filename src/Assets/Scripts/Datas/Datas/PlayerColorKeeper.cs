/*
 * Holds which colour the player is: Change toggles between Blue and Red, and StartGame forces
 * Blue. Both paths fire the static Changed event.
 */
using UnityEngine;

namespace Assets.Scripts.Datas.Datas
{
    /// <summary>
    /// PlayerColorKeeper.
    /// </summary>
    [System.Serializable]
    public class PlayerColorKeeper : IDataKeeper
    {
        /// <summary>
        /// PlayerColor.
        /// </summary>
        public ColorType PlayerColor { get; private set; }

        /// <summary>
        /// Changed.
        /// </summary>
        public static event System.Action Changed;

        /// <summary>
        /// Change.
        /// </summary>
        public void Change()
        {
            // Any value other than Blue becomes Blue, and Change runs in every state.
            PlayerColor = (PlayerColor == ColorType.Blue) ? ColorType.Red : ColorType.Blue;

            if (Changed != null)
            {
                Changed();
            }
        }

        /// <summary>
        /// StartGame.
        /// </summary>
        public void StartGame()
        {
            PlayerColor = ColorType.Blue;

            // Fires even when the colour was already Blue.
            if (Changed != null)
            {
                Changed();
            }
        }
    }
}
