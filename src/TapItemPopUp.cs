/*
 * Fills a shared popup with one tap item's icon and name after asking PopupPublicMsg to open it.
 */
using UnityEngine;

public class TapItemPopUp : MonoBehaviour
{
    private static TapItemPopUp _instance;
    public static TapItemPopUp Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(TapItemPopUp)) as TapItemPopUp;
            }
            return _instance;
        }
    }

    public UISprite _sprite_icon;
    public UILabel _label_itemName;

    // Use this for initialization
    void Start()
    {
        
    
    }
    
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Only the loop index equal to _num writes anything. An _num outside the label count still
    /// opens the popup but leaves the previous icon and name. The sprite name comes from table row
    /// 10000 + _num.
    /// </summary>
    public void ShowPop(int _num)
    {
        PopupPublicMsg.Instance.OnTapItemPop();

        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {
            

            if (_num == i)
            {
            _sprite_icon.spriteName = SlXmlMgr.Instance.GetString("TapItem", "Sprite", 10000 + i);
            _label_itemName.text = SlXmlMgr.Instance.GetUIText(11300+i);
            break;
            }
        }
    }
}
