/*
 * Each difficulty button stores its level in the shared DifficultyKeeper and then opens the start
 * screen through ScreenManager. The back button returns to the main menu.
 */
using UnityEngine;

/// <summary>
/// ステージ選択画面制御。
/// </summary>
public class StageSelectScreenController : MonoBehaviour {

    /// <summary>
    /// 「かんたん」画像ボタンクリック時処理。
    /// </summary>
    void OnClickEasyDifficultyImageButton() {
        // 画像ボタン制御取得し、開始画面処理呼び出し。
        DifficultyKeeper.Difficulty = DifficultyType.Easy;
        // The difficulty is stored before NextStartScreen because that call runs game
        // initialization, which then uses the chosen level.
        ScreenManager.Instance.NextStartScreen();
    }

    /// <summary>
    /// 「ふつう」画像ボタンクリック時処理。
    /// </summary>
    void OnClickNormalDifficultyImageButton() {
        // 画像ボタン制御取得し、開始画面処理呼び出し。
        DifficultyKeeper.Difficulty = DifficultyType.Normal;
        ScreenManager.Instance.NextStartScreen();
    }

    /// <summary>
    /// 「むずかしい」画像ボタンクリック時処理。
    /// </summary>
    void OnClickHardDifficultyImageButton() {
        // 画像ボタン制御取得し、開始画面処理呼び出し。
        DifficultyKeeper.Difficulty = DifficultyType.Hard;
        ScreenManager.Instance.NextStartScreen();
    }

    /// <summary>
    /// 「もどる」画像ボタンクリック時処理。
    /// </summary>
    void OnClickBackImageButton() {
        // 画像ボタン制御取得し、メインメニュー画面処理呼び出し。
        ScreenManager.Instance.NextMainMenuScreen();
    }
}
