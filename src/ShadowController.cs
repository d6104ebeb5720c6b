/*
 * Copies the player's world position into this object's local position every frame.
 */
using UnityEngine;

public class ShadowController : MonoBehaviour
{
	public Transform Player;

	private void Start()
	{
	
	}
	
	private void Update()
	{
		transform.localPosition = Player.position;
	}
}
