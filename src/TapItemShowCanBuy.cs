/*
 * Every frame, shows or hides a per-item overlay depending on whether the currency in MC2UserInfo
 * covers that item's next price in TapItemList.
 */
using UnityEngine;

public class TapItemShowCanBuy : MonoBehaviour
{
    private static TapItemShowCanBuy _instance;
    public static TapItemShowCanBuy Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(TapItemShowCanBuy)) as TapItemShowCanBuy;
            }
            return _instance;
        }
    }

    public GameObject[] _obj_un_active;


	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        ShowBtnUi();
	}

    /// <summary>
    /// Hides the overlay when _have_dirt is at least the price and shows it otherwise. The two
    /// tests are exact opposites, so exactly one runs per item. _obj_un_active needs as many
    /// entries as there are name labels.
    /// </summary>
    public void ShowBtnUi()
    {

        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {
            if (MC2UserInfo.Instance._have_dirt >= TapItemList.Instance._item_price[i])
            {
               _obj_un_active[i].gameObject.SetActive(false);
            }

            if (MC2UserInfo.Instance._have_dirt < TapItemList.Instance._item_price[i])
            {
                _obj_un_active[i].gameObject.SetActive(true);
            }
            
        }
    }
}
