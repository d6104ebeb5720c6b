using UnityEngine;

/// <summary>
/// クリア画面制御。
/// </summary>
public class ClearScreenController : MonoBehaviour {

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
}
