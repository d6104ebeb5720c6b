using UnityEngine;

/// <summary>
/// クリア演出画面制御。
/// </summary>
public class FanfareScreenController : MonoBehaviour {

    /// <summary>
    /// 標識の効果スプライト制御。
    /// </summary>
    SignEffectSpriteController signEffectSprite;

    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        // 標識の効果スプライト制御取得。
        signEffectSprite = GetComponentInChildren<SignEffectSpriteController>();
    }

    /// <summary>
    /// 更新時処理。
    /// </summary>
    void Update() {
        // 標識の効果スプライトが終了した時。
        if (signEffectSprite.IsEnd) {
            // 演出スキップ画像ボタンクリック時処理呼び出し。
            OnClickSkipImageButton();
        }
    }

    /// <summary>
    /// 「演出スキップ」画像ボタンクリック時処理。
    /// </summary>
    void OnClickSkipImageButton() {
        // 画像ボタン制御取得し、クリア処理呼び出し。
        ScreenManager.Instance.NextClearScreen();
    }
}
