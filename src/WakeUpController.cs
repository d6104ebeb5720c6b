/*
 * Wakes this object's rigidbody every frame so that it never sleeps.
 */
using UnityEngine;

public class WakeUpController : MonoBehaviour
{
    void Update()
    {
        rigidbody.WakeUp();
    }
}
