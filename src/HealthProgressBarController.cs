/*
 * Drives a health bar for the player's current colour. Each frame the slider eases toward
 * DataManager's health amount with SmoothDamp, and the fill colour is chosen from the integer
 * health. StartGame also runs on every PlayerColorKeeper change. It snaps the slider to the new
 * colour's amount and clears the easing velocity, so the bar does not glide over from the other
 * colour's value.
 */
using UnityEngine;

public class HealthProgressBarController : MonoBehaviour {

    /// <summary>
    /// 変化するまでの時間
    /// </summary>
    public float SmoothTime;

    /// <summary>
    /// スライダー
    /// </summary>
    private UISlider slider;

    /// <summary>
    /// ゲージ
    /// </summary>
    private UIFilledSprite filledSprite;

    /// <summary>
    /// 速度
    /// </summary>
    private float velocity;

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        slider = GetComponent<UISlider>();
        filledSprite = GetComponentInChildren<UIFilledSprite>();
    }

    /// <summary>
    /// 最初のフレームの処理
    /// </summary>
    private void Start()
    {
        Assets.Scripts.Datas.Datas.PlayerColorKeeper.Changed += StartGame;
    }

    /// <summary>
    /// 破棄時の処理
    /// </summary>
    private void OnDestroy()
    {
        Assets.Scripts.Datas.Datas.PlayerColorKeeper.Changed -= StartGame;
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    private void Update()
    {
        // SmoothDamp reads and updates velocity on every call, so this field must persist between
        // frames.
        slider.sliderValue = Mathf.SmoothDamp(slider.sliderValue, DataManager.Instance.GetHealthAmount(DataManager.Instance.PlayerColor), ref velocity, SmoothTime);
        ChangeColor();
    }

    /// <summary>
    /// 色を変える
    /// </summary>
    private void ChangeColor()
    {
        int health = DataManager.Instance.GetHealth(DataManager.Instance.PlayerColor);
        // Health 3 is green and 2 is amber; any other value, including one above 3, is red.
        if (health == 3) filledSprite.color = new Color(0.0f, 1.0f, 0.0f);
        else if (health == 2) filledSprite.color = new Color(1.0f, 0.75f, 0.0f);
        else filledSprite.color = new Color(1.0f, 0.0f, 0.0f);
    }

    /// <summary>
    /// ゲーム開始時の処理
    /// </summary>
    public void StartGame()
    {
        slider.sliderValue = DataManager.Instance.GetHealthAmount(DataManager.Instance.PlayerColor);
        ChangeColor();
        velocity = 0.0f;
    }
}
