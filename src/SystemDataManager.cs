/*
 * Loads the sound, vibration and speed settings from PlayerPrefs on first use, with defaults of
 * on, on and 0.5. It writes each setting back whenever it changes and raises the matching event.
 */
using UnityEngine;
using System;

public static class SystemDataManager
{
	private static readonly int DefaultSoundState;
	private static readonly int DefaultVibrationState;
	private static readonly float DefaultSpeed;

	public static event Action ChangedAudioState;
	public static event Action ChangedVibrationState;
	public static event Action ChangedSpeed;

	private static float speed;

	public static int SoundState{
		get;
		private set;
	}
	
	public static int VibrationState{
		get;
		private set;
	}

	public static float Speed{
		get{
			return speed;
		}
		set{
			speed = value;

			PlayerPrefs.SetFloat( "Speed", speed );

			if( ChangedSpeed != null ) ChangedSpeed();
		}
	}
	
	static SystemDataManager ()
	{
		DefaultSoundState = 1;
		DefaultVibrationState = 1;
		DefaultSpeed = 0.5f;

		SoundState = PlayerPrefs.GetInt( "SoundState", DefaultSoundState );
		VibrationState = PlayerPrefs.GetInt( "VibrationState", DefaultVibrationState );
		// Setting through the property also writes the value back and raises ChangedSpeed; no
		// handler can be subscribed yet at this point.
		Speed = PlayerPrefs.GetFloat( "Speed", DefaultSpeed );
	}
	
	public static void ToggleSound()
	{
		// Flipping with 1 − state works when the stored value is 0 or 1.
		SoundState = 1 - SoundState;

		PlayerPrefs.SetInt( "SoundState", SoundState );

		if( ChangedAudioState != null ) ChangedAudioState();
	}

	public static void ToggleVibration()
	{
		VibrationState = 1 - VibrationState;

		PlayerPrefs.SetInt( "VibrationState", VibrationState );

		if( ChangedVibrationState != null ) ChangedVibrationState();
	}
}
