/*
 * While the state is Game, spawns a random prefab at the world's edge once per interval, using the
 * data entry for the current difficulty. Each spawn picks a side from DirectionTypes and one of
 * eight lanes along it, then sends the object an Enter message carrying a push toward the opposite
 * side. StartGame, received by message, sets the timer to the entry's initial time.
 */
using UnityEngine;

[AddComponentMenu("Scripts/Games/GameObjectGenerator")]
public class GameObjectGenerator : MonoBehaviour
{
	private const int EnterPointCount = 8;
	private const float LargeEnterRangeCorrection = 1.0f;
	private const float SmallEnterRangeCorrection = 0.8f;
	
	public GameObject Parent;
	public GameObject[] Prefabs;
	public GameObjectGeneratorData[] Datas;
	public DirectionType[] DirectionTypes;
	
	private float largeEnterRange;
	private float smallEnterRange;
	private float smallEnterSpace;
	private float time;
	
	private GameObjectGeneratorData Data{
		get{
			return Datas[(int)DifficultyKeeper.Difficulty];
		}
	}
	
	private void Start()
	{
		largeEnterRange = WorldSizeKeeper.SizeHalf * LargeEnterRangeCorrection;
		smallEnterRange = StageSizeKeeper.SizeHalf * SmallEnterRangeCorrection;
		// Sets the lane spacing to a quarter of the small range; a stage half of 4 × 0.8 gives
		// 3.2, so lanes are 0.8 apart.
		smallEnterSpace = smallEnterRange * 0.25f;
	}
	
	private void Update()
	{
		if( StateKeeper.State != StateType.Game ) return;
		
		time += Time.deltaTime;
		
		if( time < Data.Interval ) return;
		
		// Subtracting the interval instead of zeroing the timer carries the overshoot into the
		// next interval.
		time -= Data.Interval;
		
		Generate();
	}
	
	private void Generate()
	{
		if( StateKeeper.State == StateType.Start || StateKeeper.State == StateType.Clear ) return;

		while( true )
		{
			var direction = DirectionTypes[ Random.Range( 0, DirectionTypes.Length ) ];
			
			var position = Vector3.zero;
			var vector = Vector3.zero;
			
			switch( direction )
			{
			case DirectionType.Left:
				// Places lanes symmetrically with (index − 4 + 0.5) × spacing: index 0 gives −3.5
				// × 0.8 = −2.8 and index 7 gives +2.8.
				position = new Vector3(-largeEnterRange, 0, ( Random.Range( 0, EnterPointCount ) - EnterPointCount * 0.5f + 0.5f ) * smallEnterSpace );
				vector = Vector3.right;
				break;
				
			case DirectionType.Right:
				position = new Vector3( largeEnterRange, 0, ( Random.Range( 0, EnterPointCount ) - EnterPointCount * 0.5f + 0.5f ) * smallEnterSpace );
				vector = Vector3.left;
				break;
				
			case DirectionType.Back:
				position = new Vector3( ( Random.Range( 0, EnterPointCount ) - EnterPointCount * 0.5f + 0.5f ) * smallEnterSpace, 0, -largeEnterRange  );
				vector = Vector3.forward;
				break;
				
			case DirectionType.Forward:
				position = new Vector3( ( Random.Range( 0, EnterPointCount ) - EnterPointCount * 0.5f + 0.5f ) * smallEnterSpace, 0, largeEnterRange  );
				vector = Vector3.back;
				break;
			}

			var enterPower = vector * Data.Speed;
			
			var obj = Instantiate( Prefabs[ Random.Range( 0, Prefabs.Length ) ], position, Quaternion.identity ) as GameObject;

			if( obj == null ) continue;
			
			// If more than one collider on layers 9 or 12 lies within 0.5 of the spawn point,
			// destroys the new object and loops to try another side and lane.
			if( 1 < Physics.OverlapSphere( obj.transform.position, 0.5f, ( 1 << 9 ) + ( 1 << 12 ) ).Length )
			{
				Destroy( obj );

				continue;
			}

			obj.SendMessage( "Enter", enterPower );
			obj.transform.parent = Parent.transform;

			break;
		}
		
	}
	
	private void StartGame()
	{
		time = Data.InitialTime;
	}
}
