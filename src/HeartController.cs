using System;
using UnityEngine;

/// <summary>
/// A heart: the player catches it to recover.
/// </summary>
public class HeartController : MonoBehaviour
{
    /// <summary>
    /// Raised when the player catches it.
    /// </summary>
    public static event EventHandler<HeartEventArgs> Caught;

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
        if (collision.gameObject.GetComponent<PlayerController>() == null || StateKeeper.State != StateType.Game)
        {
            return;
        }

        if (Caught != null)
        {
            Caught(this, new HeartEventArgs());
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// A new game clears the hearts.
    /// </summary>
    void StartGame()
    {
        Destroy(gameObject);
    }
}
