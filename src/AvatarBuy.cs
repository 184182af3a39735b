/*
 * Runs the diamond purchase of an avatar in two steps. BuyCube checks funds and either shows a
 * popup saying there are not enough, or remembers the slot in _slt_num and opens a confirmation
 * popup. buyOk then charges the price, marks the slot owned, plays an effect, shows a success
 * popup after 2.5 seconds and saves. FlaseCubeLock swaps each owned slot's locked panel for its
 * open one.
 */
using UnityEngine;

public class AvatarBuy : MonoBehaviour {

    private static AvatarBuy _instance;

    public GameObject[] _close_pop;
    public GameObject[] _open_pop;
    public GameObject _effect;
    public GameObject _effect_parent;

    /// <summary>
    /// 1 marks an owned slot, and AvatarBase adds attack percent only for slots set to 1.
    /// </summary>
    public int[] _buy_avatar_state;
    public int _slt_num;
    
    public static AvatarBuy Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarBuy)) as AvatarBuy;
            }

            return _instance;
        }
    }

    void Start()
    {
        FlaseCubeLock();
    }

	// Update is called once per frame
	void Update () {


        
	}

    public void BuyCube(int _num)
    {

        long buy_price = SlXmlMgr.Instance.GetLong("Avatar", "Price", 10000 + _num);
        if (MC2UserInfo.Instance._have_diamond < buy_price)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20003);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }


        // The opposite of the test above, so exactly one branch runs.
        if (MC2UserInfo.Instance._have_diamond >= buy_price)
        {

            // Kept for buyOk, which reads the slot from here instead of taking a parameter.
            _slt_num = _num;
            PopupPublicMsg.Instance.OnDiaUseAvatar();
        }

        MC2UserInfo.Instance.UpdateUI();

    }

    public void buyOk()
    {
        // The price is read again here instead of being carried over from BuyCube.
        long buy_price = SlXmlMgr.Instance.GetLong("Avatar", "Price", 10000 + _slt_num);
        MC2UserInfo.Instance._have_diamond = MC2UserInfo.Instance._have_diamond - buy_price;

        

        GameRecord.Instance._spend_dia += buy_price;

        _buy_avatar_state[_slt_num] = 1;
        FlaseCubeLock();

        GameObject eff = Instantiate(_effect) as GameObject;
        Vector3 euler = eff.transform.localScale;
        eff.transform.parent = _effect_parent.transform;
        eff.transform.localPosition = new Vector3(0, 0, 0);
        eff.transform.localScale = euler;

        Invoke("SuccessBuy", 2.5f);

        Destroy(eff, 3f);

        MC2UserInfo.Instance.UpdateUI();
        SaveManager.Instance.SaveGameData();
    }

    /// <summary>
    /// Only unlocks: slots with state 0 keep whatever panels they already show. _close_pop and
    /// _open_pop need as many entries as _buy_avatar_state.
    /// </summary>
    public void FlaseCubeLock()
    {
        for (int i = 0; i < _buy_avatar_state.Length; i++)
        {
            if (_buy_avatar_state[i] == 1)
            {
                _close_pop[i].gameObject.SetActive(false);
                _open_pop[i].gameObject.SetActive(true);
            }
        }
    }

    public void SuccessBuy()
    {
        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20010);
        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
    }

}
