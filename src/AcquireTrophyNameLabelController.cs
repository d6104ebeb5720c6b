using System;
using UnityEngine;

/// <summary>
/// 獲得トロフィー名ラベル制御。
/// </summary>
public class AcquireTrophyNameLabelController : MonoBehaviour {

    /// <summary>
    /// ラベル。
    /// </summary>
    UILabel label;

    /// <summary>
    /// 変更時イベント。左座標。
    /// </summary>
    public event EventHandler<ChangedAcquireTrophyNameLabelLeftEventArgs> ChangedLeft;

    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        if (Instance == null) {
            // 初期化。
            Instance = this;
        }
        else {
            // ゲーム物体削除。
            Destroy(gameObject);
        }
        // ラベル取得。
        label = GetComponent<UILabel>();
    }

    /// <summary>
    /// 開始時処理。
    /// </summary>
    void Start() {
        // 獲得トロフィー描画時処理追加。
        AchievementManager.Instance.DrawAcquireTrophy += delegate(object sender, AcquiredTrophyEventArgs e) {
            Draw(e.RecordType, e.TrophyType);
        };
        // 獲得トロフィー消去時処理追加。
        AchievementManager.Instance.ClearAcquireTrophy += delegate(object sender, AcquiredTrophyEventArgs e) {
            Clear();
        };
    }

    /// <summary>
    /// 描画。
    /// </summary>
    /// <param name="recordType">記録種類。</param>
    /// <param name="trophyType">トロフィー種類。</param>
    void Draw(RecordType recordType, TrophyType trophyType) {
        //残存テキスト。
        var restText = label.text;
        // 記録条件テキスト取得し、適用。
        label.text = TrophyController.GetTrophyConditionText(DifficultyKeeper.Difficulty, recordType, trophyType);
        // 活性化適用。
        label.enabled = true;
        if (label.text.Length == restText.Length) {
            // 残存テキストが適用するテキストと同じ長さのため、座標変更はなし。
            return;
        }
        //  左' = 左 - 文字の横 - 空白。24.75 = 16.5 + 8.25。
        var left = transform.localPosition.x - 24.75F * (label.text.Length + 1);
        // 変更時左イベント呼び出し。
        OnChangedLeft(new ChangedAcquireTrophyNameLabelLeftEventArgs(left));
    }

    /// <summary>
    /// 消去。
    /// </summary>
    void Clear() {
        // 不活性化適用。
        label.enabled = false;
    }
    
    /// <summary>
    /// 変更時左イベント呼び出し。
    /// </summary>
    /// <param name="e">変更時左イベント引数。左座標。</param>
    public void OnChangedLeft(ChangedAcquireTrophyNameLabelLeftEventArgs e) {
        // 変更時イベント処理取得。
        var eventHandler = ChangedLeft;
        if (eventHandler != null) {
            // 変更時イベント処理呼び出し。
            eventHandler(null, e);
        }
    }

    /// <summary>
    /// ゲーム開始通知処理。
    /// </summary>
    void StartGame() {
        // 消去。
        Clear();
    }

    /// <summary>
    /// 獲得トロフィー名ラベル制御。
    /// </summary>
    public static AcquireTrophyNameLabelController Instance { get; private set; }
}
