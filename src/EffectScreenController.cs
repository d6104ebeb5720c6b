using UnityEngine;

/// <summary>
/// エフェクト画面制御。
/// </summary>
public class EffectScreenController : MonoBehaviour {
}
