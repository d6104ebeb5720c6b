using UnityEngine;

/// <summary>
/// オプション画面制御。
/// </summary>
public class OptionScreenController : MonoBehaviour {

    /// <summary>
    /// 速度スライダー。
    /// </summary>
    UISlider speedSlider;

    /// <summary>
    /// 生成時処理。
    /// </summary>
    void Awake() {
        // 速度スライダー取得。
        speedSlider = GetComponentInChildren<UISlider>();
        // 速度整合。
        speedSlider.sliderValue = SystemDataManager.Speed;
    }

    /// <summary>
    /// 「音あり」画像ボタンクリック時処理。
    /// </summary>
    void OnClickSoundImageButton() {
        SystemDataManager.ToggleSound();
    }

    /// <summary>
    /// 「振動あり」画像ボタンクリック時処理。
    /// </summary>
    void OnClickVibrationImageButton() {
        SystemDataManager.ToggleVibration();
    }

    /// <summary>
    /// 「速度」スライダー値変更時処理。
    /// </summary>
    void OnSpeedSliderChange() {
        if (SystemDataManager.Speed == speedSlider.sliderValue) {
            // 何もしない。
            return;
        }
        // 速度。
        SystemDataManager.Speed = speedSlider.sliderValue;
        // サウンド制御取得し、再生処理呼び出し。
        SoundManager.Instance.Play(SoundType.OK);
    }

    /// <summary>
    /// 「もどる」画像ボタンクリック時処理。
    /// </summary>
    void OnClickBackImageButton() {
        // 画像ボタン制御取得し、メインメニュー画面処理呼び出し。
        ScreenManager.Instance.NextMainMenuScreen();
    }
}
