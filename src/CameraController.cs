/*
 * Keeps the camera at its starting local position in most states. In Fanfare and Clear it eases
 * toward the player across the ground while holding the player's starting height. A single
 * instance is kept in a static property. Ratio divides the camera-to-player distance taken in
 * Awake by the current distance.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
	public GameObject Player;
	public Vector3 Offset;
	public float SmoothTime;

	private Vector3 originalPosition;
	private Vector3 playerOriginalPosition;
	private Vector3 velocity;
	private float initialDistance;

	public float Ratio{
		get{
			return initialDistance / GetDistance();
		}
	}

	public static CameraController Instance{
		get;
		private set;
	}

	private void Awake()
	{
		if( Instance == null )
		{
			Instance = this;
		}
		
		else
		{
			Destroy( gameObject );
		}
		
		originalPosition = transform.localPosition;
		playerOriginalPosition = Player.transform.position;

		initialDistance = GetDistance ();
	}
	
	private void Update()
	{
		if( StateKeeper.State == StateType.Fanfare || StateKeeper.State == StateType.Clear )
		{
			var destination = new Vector3(Player.transform.position.x, playerOriginalPosition.y, Player.transform.position.z ) + Offset;
			
			transform.localPosition = Vector3.SmoothDamp( transform.localPosition, destination, ref velocity, SmoothTime );
		}
		
		else
		{
			transform.localPosition = originalPosition;
		}
	}

	private float GetDistance()
	{
		// Measures in the y-z plane only, and a player height below zero counts as zero, so a
		// falling player does not change the result.
		return new Vector3( 0, transform.localPosition.y - Mathf.Max( 0, Player.transform.localPosition.y ), transform.localPosition.z - Player.transform.localPosition.z ).magnitude;
	}
}
