/*
 * Flashes a damage sprite by fading its alpha in and out. Each Attacked event during the Game
 * state restarts a timer, and each frame the alpha follows a sine arc from 0 up to 1 and back to 0
 * over SetTime, then stays at 0. While the player's colour is in a pinch during Game, the flash
 * restarts whenever it ends, so it keeps repeating.
 */
using UnityEngine;

public class DamageEffectSpriteController : MonoBehaviour {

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
        MonsterController.Attacked += (s, e) => { Initialize(); };
    }

    /// <summary>
    /// フレーム更新
    /// </summary>
    private void Update()
    {
        timer.Update();
        // At Amount 0.5 the alpha is sin(90°) = 1, the brightest point of the flash.
        sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, timer.IsElapsed ? 0.0f : Mathf.Sin(timer.Amount * 180.0f * Mathf.Deg2Rad));
        if(!DataManager.Instance.IsPinch(DataManager.Instance.PlayerColor) || StateKeeper.State != StateType.Game || !timer.IsElapsed) return;
        timer.Reset();
        timer.Start();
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
        // Setting the elapsed time to the set time marks the timer as finished, so the sprite
        // becomes fully transparent.
        timer.ElapsedTime = timer.SetTime;
    }
}
