using System;
using UnityEngine;

/// <summary>
/// A monster: defeated by a player of its own colour, it hurts a player of the other colour.
/// </summary>
public class MonsterController : MonoBehaviour
{
    /// <summary>
    /// Colour.
    /// </summary>
    public ColorType Color;

    /// <summary>
    /// Points for its defeat.
    /// </summary>
    public int Point;

    /// <summary>
    /// Raised when a player of its colour defeats it.
    /// </summary>
    public static event EventHandler<MonsterEventArgs> Killed;

    /// <summary>
    /// Raised when it hurts a player of the other colour.
    /// </summary>
    public static event EventHandler<MonsterEventArgs> Attacked;

    /// <summary>
    /// Enters the stage with the given velocity.
    /// </summary>
    /// <param name="velocity">Velocity.</param>
    void Enter(Vector3 velocity)
    {
        rigidbody.velocity = velocity;
    }

    /// <summary>
    /// Leaves once outside the world.
    /// </summary>
    void Update()
    {
        if (WorldSizeKeeper.IsOutside(transform))
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// On touching the player, in the Game state.
    /// </summary>
    /// <param name="collision">Collision.</param>
    void OnCollisionEnter(Collision collision)
    {
        var player = collision.gameObject.GetComponent<PlayerController>();
        if (player == null || StateKeeper.State != StateType.Game)
        {
            return;
        }

        var e = new MonsterEventArgs(Color, Point, transform.position);
        if (DataManager.Instance.PlayerColor == Color)
        {
            if (Killed != null)
            {
                Killed(this, e);
            }
            SoundManager.Instance.Play(Color == ColorType.Blue ? SoundType.DefeatBlueMonster : SoundType.DefeatRedMonster);
            Destroy(gameObject);
        }
        else if (!player.IsInvincible)
        {
            if (Attacked != null)
            {
                Attacked(this, e);
            }
            player.InvincibleTimer = 0;
            if (SystemDataManager.VibrationState == 1)
            {
                Handheld.Vibrate();
            }
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// A new game clears the monsters.
    /// </summary>
    void StartGame()
    {
        Destroy(gameObject);
    }
}
