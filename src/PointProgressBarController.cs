/*
 * Shows progress toward the next level for the player's current colour. It keeps one Data entry
 * per colour, each with its own level. Amount is where the colour's points sit between the
 * PointKeeper thresholds for Level - 1 and Level. Each frame the slider eases toward that amount,
 * and once it reaches RepeatPoint the level goes up and the slider drops by RepeatPoint, so the
 * bar wraps around instead of stopping at full. StartGame also runs on each colour change; it
 * reloads the level from DataManager and snaps the slider to the current amount.
 */
using UnityEngine;

public class PointProgressBarController : MonoBehaviour {

    /// <summary>
    /// データ
    /// </summary>
    private class Data {
        /// <summary>
        /// レベル
        /// </summary>
        public int Level { get; set;}

        /// <summary>
        /// バーの色
        /// </summary>
        public ColorType Color { private get; set;}

        /// <summary>
        /// 現在の量
        /// </summary>
        public float Amount {
            // Example: with thresholds of 100 and 200 and 150 points, Amount is (150 - 100) / (200
            // - 100) = 0.5. The cast to float keeps the division from truncating.
            get { return (DataManager.Instance.GetPoint(Color) - PrevLevelUpPoint) / (float)(NextLevelUpPoint - PrevLevelUpPoint); }
        }

        /// <summary>
        /// 次のレベル
        /// </summary>
        private int NextLevelUpPoint {
            get { return Assets.Scripts.Datas.Datas.PointKeeper.GetLevelUpPoint(Level); }
        }

        /// <summary>
        /// 前のレベル
        /// </summary>
        private int PrevLevelUpPoint {
            get { return Assets.Scripts.Datas.Datas.PointKeeper.GetLevelUpPoint(Level - 1); }
        }
    }

    /// <summary>
    /// 変化するまでの時間
    /// </summary>
    public float SmoothTime;

    /// <summary>
    /// 繰り返すポイント
    /// </summary>
    public float RepeatPoint;

    /// <summary>
    /// スライダー
    /// </summary>
    private UISlider slider;

    /// <summary>
    /// 速度
    /// </summary>
    private float velocity;

    /// <summary>
    /// データ
    /// </summary>
    private Data[] datas = new Data[(int)ColorType.Sentinel];

    /// <summary>
    /// 現在のプレイヤーのデータ
    /// </summary>
    private Data CurrentPlayerData {
        get { return datas[(int)DataManager.Instance.PlayerColor]; }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        slider = GetComponent<UISlider>();
        for(int i = 0;i < (int)ColorType.Sentinel;++i){
            datas[i] = new Data() { Level = 1, Color = (ColorType)i };
        }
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
        slider.sliderValue = Mathf.SmoothDamp(slider.sliderValue, CurrentPlayerData.Amount, ref velocity, SmoothTime);
        if (slider.sliderValue < RepeatPoint) return;
        // Raising Level moves both thresholds up, so Amount, the easing target, falls back toward
        // zero.
        CurrentPlayerData.Level++;
        slider.sliderValue -= RepeatPoint;
    }

    /// <summary>
    /// ゲーム開始時の処理
    /// </summary>
    public void StartGame()
    {
        velocity = 0.0f;
        CurrentPlayerData.Level = DataManager.Instance.GetLevel(DataManager.Instance.PlayerColor);
        slider.sliderValue = CurrentPlayerData.Amount;
    }
}
