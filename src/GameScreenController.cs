using UnityEngine;

/// <summary>
/// ゲーム画面制御。
/// </summary>
public class GameScreenController : MonoBehaviour {
 
    /// <summary>
    /// 「一時停止」画像ボタンクリック時処理。
    /// </summary>
    void OnClickPauseImageButton() {
        // スクリーン制御取得し、一時停止処理呼び出し。
        ScreenManager.Instance.NextPauseScreen();
    }
}
