using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UIWidget))]
[AddComponentMenu("NGUI/UI/SlLocal")]
public class SlLocalize : MonoBehaviour 
{/// <summary>
	/// Localization key.
	/// </summary>
	public int key;

	/// <summary>
	/// Null or empty text leaves the widget unchanged.
	/// </summary>
	public string value { set {
		if (!string.IsNullOrEmpty(value))
		{
			UIWidget w = GetComponent<UIWidget>();
			UILabel lbl = w as UILabel;
			UISprite sp = w as UISprite;

			if (lbl != null)
			{
				// A label inside an input field shows its text as the default text instead.
				UIInput input = NGUITools.FindInParents<UIInput>(lbl.gameObject);

				if (input != null && input.label == lbl)
				{
					input.defaultText = value;
				}
				else
					lbl.text = value;
			}
			else if (sp != null)
			{
				sp.spriteName = value;
				// Resizes the sprite to match the newly chosen sprite's native size.
				sp.MakePixelPerfect();
			}
		}
		}}

	bool mStarted = false;

	/// <summary>
	/// Localize the widget on enable, but only if it has been started already.
	/// </summary>

	void OnEnable() { if (mStarted) OnLocalize(); }

    /// <summary>
    /// Localize the widget on start.
    /// </summary>

    void Start()
    {
        // Set before localizing so later enables relocalize, while the first enable waits for
        // Start.
        mStarted = true;
        OnLocalize();
    }

    /// <summary>
    /// This function is called by the Localization manager via a broadcast SendMessage.
    /// </summary>
    public void OnLocalize()
    {
        // Key 0 means no lookup is done.
        if (key != 0)
		{
			value = SlXmlMgr.Instance.GetUIText(key);
		}
    }
}
