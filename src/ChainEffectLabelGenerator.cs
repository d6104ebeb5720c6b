/*
 * Each time ChainCountKeeper raises Counted, creates a floating "CH:" label with the current chain
 * count at the player's screen point.
 */
using UnityEngine;
using Assets.Scripts.Datas.Datas;

public class ChainEffectLabelGenerator : MonoBehaviour
{
    public GameObject Prefab;
    public GameObject EffectScreen;

    void Start()
    {
        ChainCountKeeper.Counted += Generate;
    }

    void OnDestroy()
    {
        ChainCountKeeper.Counted -= Generate;
    }

    void Generate()
    {
        var effect = Instantiate(Prefab) as GameObject;
        var label = effect.GetComponent<UILabel>();
        var controller = effect.GetComponent<EffectLabelController>();

        label.text = string.Format("CH:{0}", DataManager.Instance.ChainCount);

        // The label is parented first and then placed in the effect screen's local space; Enter
        // must come last because it records that position.
        effect.transform.parent = EffectScreen.transform;
        effect.transform.localPosition = PlayerScreenPointKeeper.Instance.ScreenPoint;
        controller.Enter();
    }
}
