/*
 * Keeps the best level reached for each difficulty and color in memory and mirrors it to
 * PlayerPrefs. The static constructor loads every pair, with 1 as the default. Update saves the
 * current run's red and blue levels for the current difficulty only when their sum beats the saved
 * sum. Clear resets every pair to 1 and writes it back.
 */
using UnityEngine;

public static class SaveDataManager
{
	private static int[,] levels;
	
	static SaveDataManager()
	{
		levels = new int[(int)DifficultyType.Sentinel, (int)ColorType.Sentinel];
		
		for(var difficultyType=DifficultyType.Easy; difficultyType<DifficultyType.Sentinel; difficultyType++)
		{
			for(var colorType=ColorType.Blue; colorType<ColorType.Sentinel; colorType++) GetPrefs( difficultyType, colorType );
		}
	}

	public static string GetKey( DifficultyType difficulty, ColorType color )
	{
		// Builds the key from the enum names; Easy and Red give "EasyRedLevel".
		return string.Format( "{0}{1}Level", difficulty, color );
	}
	
	public static int GetLevel( DifficultyType difficulty, ColorType color )
	{
		return levels[(int)difficulty, (int)color];
	}

	public static int GetTotalLevel( DifficultyType difficulty )
	{
		return GetLevel( difficulty, ColorType.Red ) + GetLevel( difficulty, ColorType.Blue );
	}
	
	private static void SetLevel( DifficultyType difficulty, ColorType color, int level )
	{
		levels[(int)difficulty, (int)color] = level;
	}

	private static void GetPrefs( DifficultyType difficulty, ColorType color )
	{
		SetLevel( difficulty, color, PlayerPrefs.GetInt( GetKey( difficulty, color ), 1 ) );
	}
	
	private static void SetPrefs( DifficultyType difficulty, ColorType color )
	{
		PlayerPrefs.SetInt( GetKey( difficulty, color ), GetLevel( difficulty, color ) );
	}


	public static void Update()
	{
		var redLevel = DataManager.Instance.GetLevel(ColorType.Red);
		var blueLevel = DataManager.Instance.GetLevel(ColorType.Blue);
		var totalLevel = redLevel + blueLevel;

		// Compares by the sum, so red 1 plus blue 5 replaces a saved red 3 plus blue 2, even
		// though red drops.
		if( totalLevel <= GetTotalLevel( DifficultyKeeper.Difficulty ) ) return;



		SetLevel( DifficultyKeeper.Difficulty, ColorType.Red, redLevel );
		SetLevel( DifficultyKeeper.Difficulty, ColorType.Blue, blueLevel );

		SetPrefs( DifficultyKeeper.Difficulty, ColorType.Red );
		SetPrefs( DifficultyKeeper.Difficulty, ColorType.Blue );
	}

	public static void Clear()
	{
		for(var difficultyType=DifficultyType.Easy; difficultyType<DifficultyType.Sentinel; difficultyType++)
		{
			for(var colorType=ColorType.Blue; colorType<ColorType.Sentinel; colorType++)
			{
				SetLevel( difficultyType, colorType, 1 );

				SetPrefs( difficultyType, colorType );
			}
		}
	}
}
