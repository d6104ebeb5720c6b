/*
 * Once, at Start, scales the widget's x position and its x and y scale by ResolutionKeeper.Amount;
 * with Amount 0.8, an x of 100 becomes 80.
 */
using UnityEngine;

public class AdjustWidgetController : MonoBehaviour
{
    void Start()
    {
        transform.localPosition =
            new Vector3(transform.localPosition.x * ResolutionKeeper.Amount, transform.localPosition.y, transform.localPosition.z);
        transform.localScale =
            new Vector3(transform.localScale.x * ResolutionKeeper.Amount, transform.localScale.y * ResolutionKeeper.Amount, transform.localScale.z);
    }
}
