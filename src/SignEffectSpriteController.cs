using UnityEngine;

public class SignEffectSpriteController : MonoBehaviour {

    /// <summary>
    /// 効果のプロパティ
    /// </summary>
    [System.Serializable]
    public class EffectProperties {

        /// <summary>
        /// 最小の回転角度
        /// </summary>
        public float MinRotation;

        /// <summary>
        /// 最大の回転角度
        /// </summary>
        public float MaxRotation;

        /// <summary>
        /// 最小のスケール
        /// </summary>
        public Vector3 MinScale;

        /// <summary>
        /// 最大のスケール
        /// </summary>
        public Vector3 MaxScale;

        /// <summary>
        /// 最小の透過度
        /// </summary>
        public float MinAlpha;

        /// <summary>
        /// 最大の透過度
        /// </summary>
        public float MaxAlpha;

        /// <summary>
        /// その時の回転角度を設定する
        /// </summary>
        /// <returns>回転角度</returns>
        /// <param name="amount">経過量</param>
        public float GetRotation(float amount)
        {
            return Mathf.Lerp(MinRotation, MaxRotation, amount);
        }

        /// <summary>
        /// その時のスケールを取得する
        /// </summary>
        /// <returns>スケール</returns>
        /// <param name="amount">経過量</param>
        public Vector3 GetScale(float amount)
        {
            return Vector3.Lerp(MinScale, MaxScale, amount);
        }

        /// <summary>
        /// その時の透過度を取得する
        /// </summary>
        /// <returns>透過度</returns>
        /// <param name="amount">経過量</param>
        public float GetAlpha(float amount)
        {
            return Mathf.Lerp(MinAlpha, MaxAlpha, amount);
        }
    }

    /// <summary>
    /// 状態の種類
    /// </summary>
    private enum StateType{
        Enter,
        Stop,
        Exit,
        Sentinel
    }

    /// <summary>
    /// 設定時間
    /// </summary>
    public float[] SetTimes;

    /// <summary>
    /// 出現時効果
    /// </summary>
    public EffectProperties EnterData;

    /// <summary>
    /// 消滅時効果
    /// </summary>
    public EffectProperties ExitData;

    /// <summary>
    /// カスタムスプライト
    /// </summary>
    private UISprite sprite;

    /// <summary>
    /// 状態
    /// </summary>
    private StateType state;

    /// <summary>
    /// 時間クラス
    /// </summary>
    private Timer[] timers = new Timer[(int)StateType.Sentinel];

    /// <summary>
    /// 効果のデータ
    /// </summary>
    private EffectProperties[] datas = new EffectProperties[(int)StateType.Sentinel];

    /// <summary>
    /// 現在のタイマー
    /// </summary>
    private Timer CurrentTimer {
        get { return timers[(int)state]; }
    }

    /// <summary>
    /// 現在のデータ
    /// </summary>
    private EffectProperties CurrentData {
        get { return datas[(int)state]; }
    }

    /// <summary>
    /// 終わっているか
    /// </summary>
    public bool IsEnd {
        get { return state == StateType.Sentinel; }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        sprite = GetComponent<UISprite>();
        CreateTimers();
        CreateDatas();
    }

    /// <summary>
    /// タイマーを作る
    /// </summary>
    private void CreateTimers()
    {
        for(int i = 0;i < (int)StateType.Sentinel;++i){
            timers[i] = new Timer() { SetTime = SetTimes[i] };
        }
    }

    /// <summary>
    /// データを作る
    /// </summary>
    private void CreateDatas()
    {
        datas[(int)StateType.Enter] = EnterData;
        datas[(int)StateType.Exit] = ExitData;
        datas[(int)StateType.Stop] = new EffectProperties() {
            MinRotation = EnterData.MaxRotation,
            MaxRotation = EnterData.MaxRotation,
            MinScale = EnterData.MaxScale,
            MaxScale = EnterData.MaxScale,
            MinAlpha = EnterData.MaxAlpha,
            MaxAlpha = EnterData.MaxAlpha
        };
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    private void Update()
    {
        if(IsEnd) return;
        CurrentTimer.Update();
        UpdateEffect();
        if(!CurrentTimer.IsElapsed) return;
        state++;
        if(IsEnd) return;
        CurrentTimer.Start();
    }

    /// <summary>
    /// 有効になった時の処理
    /// </summary>
    private void OnEnable()
    {
        state = StateType.Enter;
        System.Array.ForEach(timers, timer => {
            timer.Reset();
        });
        CurrentTimer.Start();
        UpdateEffect();
    }

    /// <summary>
    /// エフェクトを更新する
    /// </summary>
    private void UpdateEffect()
    {
        transform.SetEulerAngleZ(CurrentData.GetRotation(CurrentTimer.Amount));
        transform.localScale = CurrentData.GetScale(CurrentTimer.Amount);
        sprite.alpha = CurrentData.GetAlpha(CurrentTimer.Amount);
    }
}
