/*
 * Spends soul stones to level up an avatar slot. UpgradeCube picks one of three outcomes: at max
 * level or short of funds it shows a popup. Otherwise it plays the slot's effect, charges the
 * price, records it in GameRecord, and raises the level, certainly up to 15 and by chance after
 * that. The result is announced 2.5 seconds later by SuccessUpgrade, which also calls
 * AvatarBase.SetAvatarState to rebuild stats and labels, or by FailUpgrade.
 */
using UnityEngine;

public class AvatarUpgrade : MonoBehaviour {

    private static AvatarUpgrade _instance;

    public GameObject _parents;
    public GameObject[] _effect;

    public static AvatarUpgrade Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarUpgrade)) as AvatarUpgrade;
            }

            return _instance;
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


        
	}

    public void UpgradeCube(int _num)
    {

        int max_lv = SlXmlMgr.Instance.GetInt("Avatar", "MaxLv", 10000 + _num);
        // Cost is UpPrice × current level, for example 200 × 3 = 600.
        long upgrade_price = SlXmlMgr.Instance.GetLong("Avatar", "UpPrice", 10000 + _num) * AvatarBase.Instance._avatar_level[_num];
        

        // Uses ==, so a level above max_lv falls through all three branches and only the UI
        // refresh runs.
        if (AvatarBase.Instance._avatar_level[_num] == max_lv)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20005);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }

        if (AvatarBase.Instance._avatar_level[_num] < max_lv && MC2UserInfo.Instance._have_soul_stone < upgrade_price)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20002);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }

        if (AvatarBase.Instance._avatar_level[_num] < max_lv && MC2UserInfo.Instance._have_soul_stone >= upgrade_price)
        {

            // Only the entry whose index equals _num spawns, so _num 0 or _num at least
            // _effect.Length spawns nothing.
            for (int i = 1; i < _effect.Length; i++)
            {
                if (_num == i)
                {
                    GameObject eff = Instantiate(_effect[i]) as GameObject;

                    Vector3 euler = eff.transform.localScale;

                    eff.transform.parent = _parents.transform;
                    eff.transform.localPosition = new Vector3(0, 0, 0);
                    eff.transform.localScale = euler;

                    Destroy(eff, 3f);
                }
            }
            // The stones are taken before the roll, so a failed attempt still costs the full
            // price.
            MC2UserInfo.Instance._have_soul_stone = MC2UserInfo.Instance._have_soul_stone - upgrade_price;

            GameRecord.Instance._spend_soul += upgrade_price;

            // Levels 15 and below always succeed, so 15 goes to 16; from 16 on, each try is a
            // roll.
            if (AvatarBase.Instance._avatar_level[_num] <= 15)
            {
                AvatarBase.Instance._avatar_level[_num] += 1;

                Invoke("SuccessUpgrade", 2.5f);

            }
            else if (AvatarBase.Instance._avatar_level[_num] > 15)
            {

                // Range 0 to 3: values 0, 1 and 2 succeed (3 in 4), and value 3 fails and is
                // counted in GameRecord.
                int per = Random.Range(0, 4);

                if (per >= 0 && per <= 2)
                {
                    AvatarBase.Instance._avatar_level[_num] += 1;

                    Invoke("SuccessUpgrade", 2.5f);

                }
                else if (per > 2)
                {
                    GameRecord.Instance._total_fail_avatar++;
                    Invoke("FailUpgrade", 2.5f);

                }
            }
        }

        MC2UserInfo.Instance.UpdateUI();
        
    }

    public void SuccessUpgrade()
    {
        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20009);
        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
        AvatarBase.Instance.SetAvatarState();
    }

    public void FailUpgrade()
    {
        //강화실패했다구 스트링텍스트 출력
        PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20011);
        PopupPublicMsg.Instance.OnOneBtnPop();
    }
}
