/*
 * Keeps the shared difficulty in DifficultyKeeper while the record screen is open and lets the
 * player step between difficulties. Every change goes through the Difficulty setter, which clamps
 * the value and hides the arrow button at either end. The screen resets to Easy each time it is
 * enabled.
 */
using System;
using UnityEngine;

/// <summary>
/// 記録画面制御。
/// </summary>
public class RecordScreenController : MonoBehaviour {

    /// <summary>
    /// 戻るボタン。
    /// </summary>
    public GameObject BackButton;

    /// <summary>
    /// 次へボタン。
    /// </summary>
    public GameObject NextButton;

    /// <summary>
    /// 難易度。
    /// </summary>
    DifficultyType Difficulty {
        get {
            return DifficultyKeeper.Difficulty;
        }
        set {
            // Min then Max clamps any stepped value into the Easy..Hard range before it is stored.
            DifficultyKeeper.Difficulty = (DifficultyType)Math.Max(Math.Min((int)value, (int)DifficultyType.Hard), (int)DifficultyType.Easy);
            // The back button hides at Easy and the next button hides at Hard, so each end shows
            // only one arrow.
            BackButton.SetActiveRecursively(DifficultyKeeper.Difficulty != DifficultyType.Easy);
            NextButton.SetActiveRecursively(DifficultyKeeper.Difficulty != DifficultyType.Hard);
        }
    }
    
    /// <summary>
    /// 「戻る」画像ボタンクリック時処理。
    /// </summary>
    void OnClickLeftImageButton() {
        // Adding Sentinel before the modulo keeps the operand non-negative when stepping down; the
        // setter's clamp bounds the result.
        Difficulty = (DifficultyType)(((int)DifficultyKeeper.Difficulty - 1 + (int)DifficultyType.Sentinel) % (int)DifficultyType.Sentinel);
    }

    /// <summary>
    /// 「次へ」画像ボタンクリック時処理。
    /// </summary>
    void OnClickRightImageButton() {
        Difficulty = (DifficultyType)(((int)DifficultyKeeper.Difficulty + 1) % (int)DifficultyType.Sentinel);
    }

    /// <summary>
    /// 「もどる」画像ボタンクリック時処理。
    /// </summary>
    void OnClickBackImageButton() {
        // 画像ボタン制御取得し、メインメニュー画面処理呼び出し。
        ScreenManager.Instance.NextMainMenuScreen();
    }

    /// <summary>
    /// 活性化時処理。
    /// </summary>
    void OnEnable() {
        Difficulty = DifficultyType.Easy;
    }
}
