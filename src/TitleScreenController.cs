using System;
using UnityEngine;

/// <summary>
/// タイトル画面制御。
/// </summary>
public class TitleScreenController : MonoBehaviour {

    /// <summary>
    /// 画像コライダー配列。
    /// </summary>
    BoxCollider[] imageButtonColliders;

    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        // 全てのボックスコライダー取得。子ゲーム物体を含む。
        imageButtonColliders = GetComponentsInChildren<BoxCollider>();
    }

    /// <summary>
    /// 開始時処理。
    /// </summary>
    void Start() {
        // 状態お知らせ時処理追加。
        StateKeeper.Changed += OnChangedState;
    }

    /// <summary>
    /// 破棄時処理。
    /// </summary>
    void OnDestroy() {
        // 状態お知らせ時処理削除。
        StateKeeper.Changed -= OnChangedState;
    }

    /// <summary>
    /// 状態お知らせ時処理。
    /// </summary>
    void OnChangedState() {
        // 全て寄り返し処理。
        Array.ForEach(imageButtonColliders, delegate(BoxCollider boxCollider) {
            // コライダー化適用。
            boxCollider.enabled = StateKeeper.State == StateType.Title;
        });
    }

    /// <summary>
    /// 「さいしょから」画像ボタンクリック時処理。
    /// </summary>
    void OnClickPlayImageButton() {
        // 画像ボタン制御取得し、メインメニュー画面処理呼び出し。
        ScreenManager.Instance.NextMainMenuScreen();
    }
}
