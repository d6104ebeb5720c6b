using UnityEngine;

public class HealEffectSpriteController : MonoBehaviour {

    /// <summary>
    /// 設定時間
    /// </summary>
    public float SetTime;

    /// <summary>
    /// カスタムスプライト
    /// </summary>
    private UISprite sprite;

    /// <summary>
    /// タイマー
    /// </summary>
    private Timer timer = new Timer();

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        sprite = GetComponent<UISprite>();
        timer.SetTime = SetTime;
    }

    /// <summary>
    /// 最初のフレームの処理
    /// </summary>
    private void Start()
    {
        Assets.Scripts.Datas.Datas.HealthKeeper.Healed += Initialize;
    }

    /// <summary>
    /// 破棄時の処理
    /// </summary>
    private void OnDestroy()
    {
        Assets.Scripts.Datas.Datas.HealthKeeper.Healed -= Initialize;
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    private void Update()
    {
        timer.Update();
        sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, timer.IsElapsed ? 0.0f : Mathf.Sin(timer.Amount * 180.0f * Mathf.Deg2Rad));
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Initialize()
    {
        if (StateKeeper.State != StateType.Game) return;
        timer.Reset();
        timer.Start();
    }

    /// <summary>
    /// ゲーム開始時の処理
    /// </summary>
    private void StartGame()
    {
        timer.ElapsedTime = timer.SetTime;
    }
}
