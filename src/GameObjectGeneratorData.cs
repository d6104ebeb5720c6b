/*
 * Spawn settings for one difficulty; Interval and Speed blend min toward max as DataManager's
 * TimeAmount rises.
 */
using UnityEngine;

[System.Serializable]
public class GameObjectGeneratorData
{
	public float InitialTime;
	public float MinInterval;
	public float MaxInterval;
	public float MinSpeed;
	public float MaxSpeed;
	
	public float Interval{
		get{
			return Mathf.Lerp( MinInterval, MaxInterval, DataManager.Instance.TimeAmount );
		}
	}
	
	public float Speed{
		get{
			return Mathf.Lerp( MinSpeed, MaxSpeed, DataManager.Instance.TimeAmount );
		}
	}
}
