/*
 * Returns a UIScrollView to its start by resetting the view, zeroing this object's local position
 * and zeroing the panel's clip offset.
 */
using UnityEngine;

public class EG_ScrollReset : MonoBehaviour
{
    private UIScrollView _scroll;
    
    private UIPanel _panel;

    // Start is called before the first frame update
    void Start()
    {
        _scroll = GetComponent<UIScrollView>();
        _panel = GetComponent<UIPanel>();
    }

    public void ResetScroll()
    {
        _scroll.ResetPosition();

        transform.localPosition = Vector3.zero;

        _panel.clipOffset = Vector3.zero;
    }
}
