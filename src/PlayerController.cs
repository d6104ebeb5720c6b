/*
 * Drives the player ball. In play states it pushes the Rigidbody by device tilt minus a neutral
 * offset, and a tap outside the pause button switches the player's color. Each frame it blinks the
 * mesh while invincible and raises the static Deaded event once when the current color becomes
 * dead. It fails the game when the ball drops to FailPositionY. In Fanfare and Clear it damps
 * ground motion by Brake. StartGame, received by message, resets pose, motion and invincibility. A
 * PlayerColorKeeper change swaps the texture.
 */
using System;
using UnityEngine;

[RequireComponent( typeof( SphereCollider ), typeof( Rigidbody ), typeof( WakeUpController ) )]
public class PlayerController : MonoBehaviour
{
	public Texture[] Textures;
	public float InvincibleTime;
	public float FailPositionY;
	public float Brake;
	public GameObject PauseImageButton;

	public static event EventHandler<MonsterEventArgs> Deaded;

	private MeshRenderer meshRenderer;
	public float InvincibleTimer{
		get;
		set;
	}

	public bool IsInvincible{
		get{
			return InvincibleTimer < InvincibleTime;
		}
	}

	private bool prevState;

	private void Awake()
	{
		meshRenderer = GetComponentInChildren<MeshRenderer>();
	}

	private void Start()
	{
		Assets.Scripts.Datas.Datas.PlayerColorKeeper.Changed += ChangedColor;
	}

	private void OnDestroy()
	{
		Assets.Scripts.Datas.Datas.PlayerColorKeeper.Changed -= ChangedColor;
	}

	private void Update()
	{
		CheckInvincible();

		if( DataManager.Instance.IsDead( DataManager.Instance.PlayerColor ) )
		{
			// prevState holds last frame's dead check, so Deaded is raised only on the frame the
			// color turns dead.
			if( !prevState )
			{
				if( Deaded != null ) Deaded( null, new MonsterEventArgs( DataManager.Instance.PlayerColor, 0, transform.localPosition ) );
			}

			meshRenderer.enabled = false;
		}

		prevState = DataManager.Instance.IsDead( DataManager.Instance.PlayerColor );

		if( StateKeeper.State != StateType.Game ) return;

		CheckFail();

		CheckChangeState();
	}

	private void CheckInvincible()
	{
		InvincibleTimer += Time.deltaTime;

		// While invincible, the mesh shows only when sin(t × 50) is negative, so it blinks about
		// eight times a second.
		meshRenderer.enabled = !IsInvincible || Mathf.Sin( InvincibleTimer * 10f * 5f ) < 0;
	}
	
	private void CheckChangeState()
	{
		if( !Input.GetButtonDown( "Fire1" ) ) return;
		
		var inputPosition = Input.mousePosition;

		// Maps the mouse position onto the 1280×720 reference canvas centered at zero, the same
		// mapping as WorldToScreenPoint, so it can be compared with the pause button's local
		// position.
		inputPosition = new Vector3(
			(inputPosition.x - Screen.width * 0.5f) * ((float)ResolutionKeeper.ManualWidth / Screen.width) * ResolutionKeeper.Amount,
			(inputPosition.y - Screen.height * 0.5f) * ((float)ResolutionKeeper.ManualHeight / Screen.height),
			0
			);

		var inputBounds = new Bounds(
			inputPosition,
			Vector3.one
			);
		
		var pauseBounds = new Bounds(
			PauseImageButton.transform.localPosition,
			new Vector3( 128, 128, 1 )
			);
		
		if( inputBounds.Intersects( pauseBounds ) ) return;

		DataManager.Instance.ChangePlayerColor();

		SoundManager.Instance.Play( SoundType.ChangeColor );
	}
	
	private void CheckFail()
	{
		if( FailPositionY < transform.position.y ) return;

		ScreenManager.Instance.FailGame();
	}

	private void FixedUpdate()
	{
		if( StateKeeper.State == StateType.Start ) return;

		switch( StateKeeper.State )
		{
		case StateType.Fanfare:
		case StateType.Clear:
			// Brake scales x and z each physics step; with 0.9, speed falls to 0.9ⁿ after n steps.
			// Vertical velocity is left alone, so gravity still acts.
			rigidbody.velocity = new Vector3( rigidbody.velocity.x * Brake, rigidbody.velocity.y, rigidbody.velocity.z * Brake  );
			rigidbody.angularVelocity = new Vector3( rigidbody.angularVelocity.x * Brake, rigidbody.angularVelocity.y, rigidbody.angularVelocity.z * Brake );
			break;

		case StateType.Miss:
			break;

		case StateType.Fail:
			break;

		default:
			var moveInput = new Vector3( -Input.acceleration.y, 0 , Input.acceleration.x ) - NeutralPositionKeeper.Position;
			Move( moveInput, SettingsManager.Instance.MobileSpeed );
			break;
		}
	}

	private void Move( Vector3 input, float speed )
	{
		if( 1 < input.magnitude ) input.Normalize();

		var power = input * speed;

		rigidbody.AddForce( power );
	}

	private void StartGame()
	{
		transform.position = Vector3.zero;
		transform.rotation = Quaternion.identity;

		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;

		transform.localEulerAngles = new Vector3( -45, 0, 180 ); 

		meshRenderer.enabled = true;

		InvincibleTimer = InvincibleTime;
	}

	private void ChangedColor()
	{
		meshRenderer.material.SetTexture( "_MainTex", Textures[ (int)DataManager.Instance.PlayerColor ] );
	}
}
