/*
 * Shows whether vibration is on or off by switching the image button between the "On" and "Off"
 * sprite sets. It draws once in Start and again whenever SystemDataManager raises
 * ChangedVibrationState. The UIImageButton is cached in Awake, so it is ready before Start calls
 * ChangeSpriteName.
 */
using UnityEngine;

public class VibrationImageButtonController : MonoBehaviour
{
    private UIImageButton imageButton = null;

    /// <summary>
    /// Hover and pressed share the same sprite in each set.
    /// </summary>
    private const string NormalActiveSpriteName = "ImageButtons/On/Normal";
    private const string HoverActiveSpriteName = "ImageButtons/On/Pressed";
    private const string PressedActiveSpriteName = "ImageButtons/On/Pressed";
    private const string NormalPassiveSpriteName = "ImageButtons/Off/Normal";
    private const string HoverPassiveSpriteName = "ImageButtons/Off/Pressed";
    private const string PressedPassiveSpriteName = "ImageButtons/Off/Pressed";

    void Awake()
    {
        imageButton = GetComponent<UIImageButton>();
    }

    void Start()
    {
        SystemDataManager.ChangedVibrationState += OnChangedVibrationState;
        ChangeSpriteName();
    }

    void OnDestroy()
    {
        SystemDataManager.ChangedVibrationState -= OnChangedVibrationState;
    }

    void OnChangedVibrationState()
    {
        ChangeSpriteName();
    }

    void ChangeSpriteName()
    {
        // Only a VibrationState of exactly 1 shows the "On" sprites; every other value shows
        // "Off".
        if (SystemDataManager.VibrationState == 1)
        {
            imageButton.normalSprite = NormalActiveSpriteName;
            imageButton.hoverSprite = HoverActiveSpriteName;
            imageButton.pressedSprite = PressedActiveSpriteName;
        }
        else
        {
            imageButton.normalSprite = NormalPassiveSpriteName;
            imageButton.hoverSprite = HoverPassiveSpriteName;
            imageButton.pressedSprite = PressedPassiveSpriteName;
        }
        // Shows the chosen normal sprite on the target at once, so the image matches the new state
        // without waiting for a press.
        imageButton.target.spriteName = imageButton.normalSprite;
    }
}
