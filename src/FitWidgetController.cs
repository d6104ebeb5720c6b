/*
 * Once, at Start, stretches only the widget's x scale by ResolutionKeeper.Amount.
 */
using UnityEngine;

public class FitWidgetController : MonoBehaviour
{
    void Start()
    {
        transform.localScale =
            new Vector3(transform.localScale.x * ResolutionKeeper.Amount, transform.localScale.y, transform.localScale.z);
    }
}
