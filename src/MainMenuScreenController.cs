using UnityEngine;

/// <summary>
/// メインメニュー画面制御。
/// </summary>
public class MainMenuScreenController : MonoBehaviour {

    /// <summary>
    /// 「ステージ選択」画像ボタンクリック時処理。
    /// </summary>
    void OnClickStageSelectImageButton() {
        // 画像ボタン制御取得し、ステージ選択画面処理呼び出し。
        ScreenManager.Instance.NextStageSelectScreen();
    }

    /// <summary>
    /// 「記録」画像ボタンクリック時処理。
    /// </summary>
    void OnClickRecordImageButton() {
        // 画像ボタン制御取得し、記録画面処理呼び出し。
        ScreenManager.Instance.NextRecordScreen();
    }

    /// <summary>
    /// 「集めたトロフィー」画像ボタンクリック時処理。
    /// </summary>
    void OnClickTrophyImageButton() {
        // 画像ボタン制御取得し、集めたトロフィー画面処理呼び出し。
        ScreenManager.Instance.NextTrophyScreen();
    }

    /// <summary>
    /// 「オプション」画像ボタンクリック時処理。
    /// </summary>
    void OnClickOptionImageButton() {
        // 画像ボタン制御取得し、オプション画面処理呼び出し。
        ScreenManager.Instance.NextOptionScreen();
    }

    /// <summary>
    /// 「もどる」画像ボタンクリック時処理。
    /// </summary>
    void OnClickBackImageButton() {
        // 画像ボタン制御取得し、タイトル画面処理呼び出し。
        ScreenManager.Instance.NextTitleScreen();
    }
}
