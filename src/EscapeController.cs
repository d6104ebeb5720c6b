/*
 * Turns the Escape key into a back action. Each press plays the cancel sound, then asks
 * ScreenManager for the screen one step back from the current state, such as the main menu from
 * stage select or the pause screen from the game.
 */
using UnityEngine;

public class EscapeController : MonoBehaviour
{
	private void Update()
	{
		if( !Input.GetKeyDown( KeyCode.Escape ) ) return;

		SoundManager.Instance.Play( SoundType.Cancel );

		switch( StateKeeper.State )
		{
		case StateType.Title:
			ScreenManager.Instance.NextQuitScreen();
			break;
			
		case StateType.MainMenu:
			ScreenManager.Instance.NextTitleScreen();
			break;

		case StateType.StageSelect:
			ScreenManager.Instance.NextMainMenuScreen();
			break;

		case StateType.Record:
			ScreenManager.Instance.NextMainMenuScreen();
			break;

		case StateType.Trophy:
			ScreenManager.Instance.NextMainMenuScreen();
			break;

		case StateType.Option:
			ScreenManager.Instance.NextMainMenuScreen();
			break;

		case StateType.Start:
			ScreenManager.Instance.NextStageSelectScreen();
			break;

		case StateType.Game:
			ScreenManager.Instance.NextPauseScreen();
			break;

		case StateType.Pause:
			ScreenManager.Instance.NextStageSelectScreen();
			break;

		case StateType.Fail:
			ScreenManager.Instance.NextStageSelectScreen();
			break;

		case StateType.Clear:
			ScreenManager.Instance.NextStageSelectScreen();
			break;

		// From Help the target depends on RecordManager.IsFirst: stage select when it is true,
		// otherwise the pause screen.
		case StateType.Help:
			if( RecordManager.IsFirst )
			{
				ScreenManager.Instance.NextStageSelectScreen();
			}
			else
			{
				ScreenManager.Instance.NextPauseScreen();
			}
			break;
			
		// In the Quit state Escape closes the application.
		case StateType.Quit:
			ScreenManager.Instance.ApplicationQuit();
			break;
		}
	}
}
