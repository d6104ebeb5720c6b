/*
 * Empty component with no behaviour.
 */
using UnityEngine;

public class TrophySpriteController : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
