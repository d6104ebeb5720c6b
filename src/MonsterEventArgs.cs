/*
 * Event payload with a color, a point value and a position, all set only by the constructor.
 */
using System;
using UnityEngine;

public class MonsterEventArgs : EventArgs
{
	public ColorType Color{
		get;
		private set;
	}

	public int Point{
		get;
		private set;
	}

	public Vector3 Position{
		get;
		private set;
	}

	public MonsterEventArgs( ColorType color, int point, Vector3 position )
	{
		Point = point;
		Position = position;
		Color = color;
	}
}
