using UnityEngine;

/// <summary>
/// マスク画面制御。
/// </summary>
public class MaskScreenController : MonoBehaviour {

    /// <summary>
    /// スプライト。
    /// </summary>
    UISprite sprite;
    
    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        // スプライト取得。
        sprite = GetComponentInChildren<UISprite>();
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
        // 状態。
        switch (StateKeeper.State) {
            case StateType.Pause:
            case StateType.Help:
            case StateType.Fail:
            case StateType.Clear:
            case StateType.Quit:
                // 不透明度変更。
                sprite.alpha = 0.875F;
                break;
            default:
                // 不透明度変更。
                sprite.alpha = 0;
                break;
        }
    }
}
