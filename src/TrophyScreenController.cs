using System;
using UnityEngine;

/// <summary>
/// 集めたトロフィー画面制御。
/// </summary>
public class TrophyScreenController : MonoBehaviour {

    /// <summary>
    /// タイトルラベル制御。
    /// </summary>
    UILabel titleLabel;

    /// <summary>
    /// テキストラベル制御。
    /// </summary>
    UILabel textLabel;
    
    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        // タイトルラベル制御取得。
        titleLabel = transform.FindChild("Center/05-TitleLabel").GetComponent<UILabel>();
        // テキストラベル制御取得。
        textLabel = transform.FindChild("Center/06-TextLabel").GetComponent<UILabel>();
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
        // タイトルラベル変更。
        titleLabel.text = "Collected trophies";
        // テキストラベル変更。
        textLabel.text = String.Empty;
    }
}
