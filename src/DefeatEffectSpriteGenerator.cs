/*
 * Spawns an effect sprite each time a monster is killed or attacked, or the player dies. The
 * sprite is tinted by the colour carried in the event and placed under EffectScreen at the screen
 * position converted from the event's world position.
 */
using UnityEngine;

public class DefeatEffectSpriteGenerator : MonoBehaviour {

    /// <summary>
    /// エフェクトのプレハブ
    /// </summary>
    public GameObject Prefab;

    /// <summary>
    /// 親になるエフェクトのゲームオブジェクト
    /// </summary>
    public GameObject EffectScreen;

    /// <summary>
    /// UI用の色
    /// </summary>
    public Color[] Colors;

    /// <summary>
    /// 最初のフレームの処理
    /// </summary>
    private void Start()
    {
        MonsterController.Killed += (s, e) => { Generate(e.Position, e.Color); };
        MonsterController.Attacked += (s, e) => { Generate(e.Position, e.Color); };
        PlayerController.Deaded += (s, e) => { Generate(e.Position, e.Color); };
    }

    /// <summary>
    /// 生成する
    /// </summary>
    /// <param name="position">座標</param>
    /// <param name="color">モンスターの色</param>
    private void Generate(Vector3 position, ColorType color)
    {
        GameObject effect = Instantiate(Prefab) as GameObject;
        UISprite sprite = effect.GetComponent<UISprite>();
        // Colors is indexed by ColorType, so it needs at least one entry per colour before
        // Sentinel: Blue at 0 and Red at 1.
        sprite.color = Colors[(int)color];
        effect.transform.parent = EffectScreen.transform;
        effect.transform.localPosition = WorldToScreenPoint.Convert(position);
    }
}
