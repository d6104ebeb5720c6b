/*
 * Tilts this object toward device acceleration minus the neutral offset, covering MobileTiltRate
 * of the remaining gap each frame. It levels out in Fanfare and Clear and holds still in Start,
 * Pause, Help, Miss and Fail. StartGame resets the rotation.
 */
using UnityEngine;

public class TiltRig : MonoBehaviour
{
	public float MobileMaxTilt;
	public float MobileTiltRate;
	public float DesktopMaxTilt;
	public float DesktopTiltRate;

	private void Update()
	{
		var acceleration = Input.acceleration;
		var neutralPosition = NeutralPositionKeeper.Position;

		var pitch = acceleration.x - neutralPosition.z;
		var roll = -acceleration.y - neutralPosition.x;

		var max = MobileMaxTilt;
		var rate = MobileTiltRate;

		switch( StateKeeper.State )
		{
		case StateType.Fanfare:
		case StateType.Clear:
			Rotate( 0, 0, max, rate );
			break;

		case StateType.Start:
		case StateType.Pause:
		case StateType.Help:
		case StateType.Miss:
		case StateType.Fail:
			break;

		default:
			Rotate( pitch, roll, max, rate );
			break;
		}
	}

	private void Rotate( float pitch, float roll, float max, float rate )
	{
		transform.rotation = Quaternion.Slerp(
			transform.rotation,
			Quaternion.AngleAxis( roll * max, Vector3.forward ) * Quaternion.AngleAxis( pitch * max, Vector3.left ), 
			rate
			);
	}

	private void StartGame()
	{
		transform.rotation = Quaternion.identity;
	}
}
