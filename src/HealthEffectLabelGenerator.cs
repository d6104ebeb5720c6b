/*
 * Each time HealthKeeper raises Damaged or Healed, creates a floating "HP:" label showing the
 * current player colour's health, tinted in that colour.
 */
using UnityEngine;
using Assets.Scripts.Datas.Datas;

public class HealthEffectLabelGenerator : MonoBehaviour
{
    public GameObject Prefab;
    public GameObject EffectScreen;
    public Color[] Colors;

    void Start()
    {
        HealthKeeper.Damaged += Generate;
        HealthKeeper.Healed += Generate;
    }

    void OnDestroy()
    {
        HealthKeeper.Damaged -= Generate;
        HealthKeeper.Healed -= Generate;
    }

    void Generate()
    {
        var effect = Instantiate(Prefab) as GameObject;
        var label = effect.GetComponent<UILabel>();
        var controller = effect.GetComponent<EffectLabelController>();

        label.text = string.Format("HP:{0}", DataManager.Instance.GetHealth(DataManager.Instance.PlayerColor));
        // Colors is indexed by the colour value, so it needs one entry for each player colour.
        label.color = Colors[(int)DataManager.Instance.PlayerColor];

        effect.transform.parent = EffectScreen.transform;
        // The position is set after parenting and before Enter, because Enter records it as the
        // starting point.
        effect.transform.localPosition = PlayerScreenPointKeeper.Instance.ScreenPoint;
        controller.Enter();
    }
}
