using UnityEngine;

/// <summary>
/// 一時停止画面制御。
/// </summary>
public class PauseScreenController : MonoBehaviour {

    /// <summary>
    /// 「続ける」画像ボタンクリック時処理。
    /// </summary>
    void OnClickContinueImageButton() {
        // 画像ボタン制御取得し、続ける処理呼び出し。
        ScreenManager.Instance.ContinueGame();
    }

    /// <summary>
    /// 「やり直す」画像ボタンクリック時処理。
    /// </summary>
    void OnClickRetryImageButton() {
        // 画像ボタン制御取得し、やり直す処理呼び出し。
        ScreenManager.Instance.RetryGame();
    }

    /// <summary>
    /// 「やめる」画像ボタンクリック時処理。
    /// </summary>
    void OnClickQuitImageButton() {
        // 画像ボタン制御取得し、やめる処理呼び出し。
        ScreenManager.Instance.QuitGame(); 
    }

    /// <summary>
    /// 「ヘルプ」画像ボタンクリック時処理。
    /// </summary>
    void OnClickHelpImageButton() {
        // 画像ボタン制御取得し、ヘルプ処理呼び出し。
        ScreenManager.Instance.NextHelpScreen(); 
    }

    /// <summary>
    /// 「音あり」画像ボタンクリック時処理。
    /// </summary>
    void OnClickSoundImageButton() {
        SystemDataManager.ToggleSound();
    }

    /// <summary>
    /// 「振動あり」画像ボタンクリック時処理。
    /// </summary>
    void OnClickVibrationImageButton() {
        SystemDataManager.ToggleVibration();
    }
}
