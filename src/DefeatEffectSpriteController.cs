using UnityEngine;

public class DefeatEffectSpriteController : MonoBehaviour {

    /// <summary>
    /// 設定時間
    /// </summary>
    public float SetTime;

    /// <summary>
    /// 最小のスケール
    /// </summary>
    public Vector3 MinScale;

    /// <summary>
    /// 最大のスケール
    /// </summary>
    public Vector3 MaxScale;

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
        timer.Start();
        Destroy(gameObject, SetTime);
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    private void Update()
    {
        timer.Update();
        sprite.transform.localScale = Vector3.Lerp(MinScale, MaxScale, timer.Amount) * CameraController.Instance.Ratio;
        sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 1.0f - timer.Amount);
    }

    /// <summary>
    /// ゲーム開始時の処理
    /// </summary>
    private void StartGame()
    {
        Destroy(gameObject);
    }
}
