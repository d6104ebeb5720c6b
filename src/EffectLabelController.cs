/*
 * Floats a label away and fades it out over SetTime seconds, then destroys it. Each frame it moves
 * from enterPosition+MinOffset toward enterPosition+MaxOffset, and alpha falls as 1-Amount;
 * halfway through, the label sits midway at alpha 0.5.
 */
using UnityEngine;

public class EffectLabelController : MonoBehaviour
{
    public float SetTime;
    public Vector3 MinOffset;
    public Vector3 MaxOffset;
    UILabel label;

    Timer timer = new Timer();

    Vector3 originalScale;

    void Awake()
    {
        label = GetComponent<UILabel>();
        timer.SetTime = SetTime;
        timer.Start();
        originalScale = transform.localScale;

        Destroy(gameObject, SetTime);
    }

    /// <summary>
    /// Stays zero until Enter runs, so Enter must be called once the label has its position.
    /// </summary>
    Vector3 enterPosition;
    void Update()
    {
        timer.Update();
        transform.localPosition = enterPosition + Vector3.Lerp(MinOffset, MaxOffset, timer.Amount);
        label.color = new Color(label.color.r, label.color.g, label.color.b, (1.0f - timer.Amount));
    }

    private void StartGame()
    {
        Destroy(gameObject);
    }

    public void Enter()
    {
        enterPosition = transform.localPosition;
        // Scales from the prefab's own scale, read in Awake, so calling Enter again does not
        // compound the scaling.
        transform.localScale = originalScale * CameraController.Instance.Ratio;
    }
}
