using UnityEngine;

/// <summary>
/// Help screen.
/// </summary>
public class HelpScreenController : MonoBehaviour {

    /// <summary>
    /// Back button: on the first play it goes on to the start screen, otherwise back to the pause screen that opened it.
    /// </summary>
    void OnClickBackImageButton() {
        if (RecordManager.IsFirst) {
            RecordManager.IsFirst = false;
            ScreenManager.Instance.NextStartScreen();
        }
        else {
            ScreenManager.Instance.NextPauseScreen();
        }
    }
}
