using UnityEngine;

/// <summary>
/// 終了画面制御。
/// </summary>
public class QuitScreenController : MonoBehaviour {

    /// <summary>
    /// 「はい」画像ボタンクリック時処理。
    /// </summary>
    void OnClickOKImageButton() {
        // 画像ボタン制御取得し、アプリケーション終了処理呼び出し。
        ScreenManager.Instance.ApplicationQuit();
    }

    /// <summary>
    /// 「いいえ」画像ボタンクリック時処理。
    /// </summary>
    void OnClickCancelImageButton() {
        // 画像ボタン制御取得し、タイトル画面処理呼び出し。
        ScreenManager.Instance.NextTitleScreen();
    }
}
