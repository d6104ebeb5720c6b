/*
 * Plays the OK or cancel sound when the matching image-button handler is called.
 */
using UnityEngine;

public class ImageButtonSoundController : MonoBehaviour
{
    void OnClickOKImageButton()
    {
        SoundManager.Instance.Play(SoundType.OK);
    }

    void OnClickCancelImageButton()
    {
        SoundManager.Instance.Play(SoundType.Cancel);
    }
}
