using UnityEngine;

/// <summary>
/// 背景画面制御。
/// </summary>
public class BackgroundScreenController : MonoBehaviour {

    /// <summary>
    /// 画像マテリアル。
    /// </summary>
    public Material[] Materials;

    /// <summary>
    /// 画像GUIテクスチャ。
    /// </summary>
    UITexture texture;

    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        // 画像GUIテクスチャ取得。
        texture = GetComponentInChildren<UITexture>();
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
        switch (StateKeeper.State) {
            case StateType.Quit:
            case StateType.Title:
                // 画像マテリアル切り替え。
                texture.material = Materials[0];
                // 不透明度変更。
                texture.alpha = 1;
                break;
            case StateType.MainMenu:
            case StateType.Record:
            case StateType.Trophy:
            case StateType.Option:
            case StateType.StageSelect:
                // 画像マテリアル切り替え。
                texture.material = Materials[1];
                // 不透明度変更。
                texture.alpha = 1;
                break;
            default:
                // 不透明度変更。
                texture.alpha = 0;
                break;
        }
    }
}
