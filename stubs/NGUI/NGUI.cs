// Stand-in for the NGUI interface kit: the widgets, slider and buttons that the game's scripts use.
// Not the kit; nothing is drawn. Written here from what the game's scripts and the scene call.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName;
}

public class UIFilledSprite : UISprite
{
}

public class UITexture : UIWidget
{
    public Material material;
}

public class UISlider : MonoBehaviour
{
    public float sliderValue = 1;
}

public class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
}

/// <summary>On a click, sends functionName to target (this object when none is set).</summary>
public class UIButtonMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;

    void OnClick()
    {
        (target ?? gameObject).SendMessage(functionName);
    }
}
