/*
 * Sets the application's target frame rate from the inspector when the object wakes.
 */
using UnityEngine;

public class TargetFrameRateController : MonoBehaviour
{
    public int TargetFrameRate;

    void Awake()
    {
        Application.targetFrameRate = TargetFrameRate;
    }
}
