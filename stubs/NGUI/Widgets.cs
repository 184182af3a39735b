// Stand-ins for the NGUI widgets the scripts use. There is no renderer: a label is its text, a sprite
// its name, a slider its value. UIButton runs the methods wired to it when it is clicked (OnClick).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour { }

public class UILabel : UIWidget
{
    public string text = "";
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public void MakePixelPerfect() { }
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIPanel : MonoBehaviour
{
    public Vector3 clipOffset;
}

public class UIScrollView : MonoBehaviour
{
    public void ResetPosition() { }
}

public class UIInput : MonoBehaviour
{
    public UILabel label;
    public string defaultText = "";
}

public class UIButton : MonoBehaviour
{
    public List<Action> onClick = new List<Action>();

    void OnClick()
    {
        foreach (Action a in onClick) a();
    }
}

public class UIPlayTween : MonoBehaviour
{
    public void Play(bool forward) { }
}

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
}

public static class NGUITools
{
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }
}
