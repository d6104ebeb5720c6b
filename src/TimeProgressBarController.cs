/*
 * Shows the remaining game time as a slider filled to 1 minus DataManager's TimeAmount. The fill
 * is cyan while the elapsed time is below 30, amber from 30, and red from 50.
 */
using UnityEngine;

public class TimeProgressBarController : MonoBehaviour {

    /// <summary>
    /// スライダー
    /// </summary>
    private UISlider slider;

    /// <summary>
    /// ゲージ
    /// </summary>
    private UIFilledSprite filledSprite;

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        slider = GetComponent<UISlider>();
        filledSprite = GetComponentInChildren<UIFilledSprite>();
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    private void Update()
    {
        // When TimeAmount is 0.25 the bar shows 0.75, so it empties as time passes.
        slider.sliderValue = 1.0f - DataManager.Instance.TimeAmount;
        ChangeColor();
    }

    /// <summary>
    /// 色を変える
    /// </summary>
    private void ChangeColor()
    {
        // The checks run from the highest threshold down, so at 55 the red branch is taken before
        // the test against 30.
        if (DataManager.Instance.ElapsedTime >= 50.0f) filledSprite.color = new Color(1.0f, 0.0f, 0.0f);
        else if (DataManager.Instance.ElapsedTime >= 30.0f) filledSprite.color = new Color(1.0f, 0.75f, 0.0f);
        else filledSprite.color = new Color(0.0f, 1.0f, 1.0f);
    }

    /// <summary>
    /// ゲーム開始時の処理
    /// </summary>
    public void StartGame()
    {
        ChangeColor();
    }
}
