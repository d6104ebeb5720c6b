using UnityEngine;

/// <summary>
/// 開始画面制御。
/// </summary>
public class StartScreenController : MonoBehaviour {

    /// <summary>
    /// 「開始」画像ボタンクリック時処理。
    /// </summary>
    void OnClickStartImageButton() {
        // 画像ボタン制御取得し、開始画面処理呼び出し。
        ScreenManager.Instance.StartGame();
    }

    /// <summary>
    /// 「もどる」画像ボタンクリック時処理。
    /// </summary>
    void OnClickBackImageButton() {
        // 画像ボタン制御取得し、ステージ選択画面処理呼び出し。
        ScreenManager.Instance.NextStageSelectScreen();
    }
}
