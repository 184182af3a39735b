/*
 * Every frame, toggles per-avatar overlay objects on the buy and upgrade buttons. An overlay is
 * shown when MC2UserInfo lacks the diamonds or soul stones for that slot, and hidden otherwise. It
 * compares against prices cached in AvatarBase, so it shows correct states only after AvatarBase's
 * LoadBuyPrice and LoadUpPrice have run.
 */
using UnityEngine;

public class AvatarShowCanBuy : MonoBehaviour {

    private static AvatarShowCanBuy _instance;

    public GameObject[] _obj_buy_active;
    public GameObject[] _obj_up_active;

    public static AvatarShowCanBuy Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarShowCanBuy)) as AvatarShowCanBuy;
            }

            return _instance;
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        ShowBtnUi();
	}

    public void ShowBtnUi()
    {

        // The loop bound comes from AvatarBase's name labels and starts at 1, so both overlay
        // arrays need at least that many entries.
        for (int i = 1; i < AvatarBase.Instance._label_avatar_name.Length; i++)
        {

            if (MC2UserInfo.Instance._have_diamond >= AvatarBase.Instance._avatar_buy_price[i])
                _obj_buy_active[i].gameObject.SetActive(false);
            
            // The complement of the test above, so exactly one SetActive call runs per slot.
            if (MC2UserInfo.Instance._have_diamond < AvatarBase.Instance._avatar_buy_price[i])
                _obj_buy_active[i].gameObject.SetActive(true);
            
        }

        for (int i = 1; i < AvatarBase.Instance._label_avatar_name.Length; i++)
        {

            if (MC2UserInfo.Instance._have_soul_stone >= AvatarBase.Instance._avatar_upgrade_price[i])
                _obj_up_active[i].gameObject.SetActive(false);
            
            if (MC2UserInfo.Instance._have_soul_stone < AvatarBase.Instance._avatar_upgrade_price[i])
                _obj_up_active[i].gameObject.SetActive(true);
        }

    }
}
