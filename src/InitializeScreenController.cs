using UnityEngine;

/// <summary>
/// 初期化画面制御。
/// </summary>
public class InitializeScreenController : MonoBehaviour {

    /// <summary>
    /// 「はい」画像ボタンクリック時処理。
    /// </summary>
    void OnClickOKImageButton() {
        // セーブデータ管理のクリア処理呼び出し。
        SaveDataManager.Clear();
        // 記録管理のクリア処理呼び出し。
        RecordManager.Clear();
        // 画像ボタン制御取得し、タイトル画面処理呼び出し。
        ScreenManager.Instance.NextTitleScreen();
    }

    /// <summary>
    /// 「いいえ」画像ボタンクリック時処理。
    /// </summary>
    void OnClickCancelImageButton() {
        // 画像ボタン制御取得し、タイトル画面処理呼び出し。
        ScreenManager.Instance.NextTitleScreen();
    }
}
