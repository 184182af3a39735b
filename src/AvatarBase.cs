/*
 * Holds per-avatar level, attack speed and attack percent, and fills the avatar shop labels from
 * SlXmlMgr data keyed 10000 + index. Every loop starts at 1, so index 0 is never filled. Start
 * runs StartCall. SetAvatarState recomputes speeds, rebuilds labels and has MC2UserInfo refresh,
 * and AvatarUpgrade calls it again after a successful upgrade. Update recomputes attack percent
 * every frame for avatars that AvatarBuy marks as bought, and AvatarShowCanBuy and AvatarUpgrade
 * read the level and price arrays.
 */
using UnityEngine;

public class AvatarBase : MonoBehaviour {

    private static AvatarBase _instance;

    public GameObject _dirt_btn;
    public GameObject[] _avatar;
    public GameObject[] _equip;
    /// <summary>
    /// Currently chosen avatar; AvatarGiftBox and AvatarMent do nothing while this is 0.
    /// </summary>
    public int _avatar_select_now;

    public int[] _avatar_level;

    public int[] _avatar_atk_speed;//수정공속


    public UILabel[] _label_avatar_atk_speed;

    public int _total_avatar_atk_percent;//아바타 총 퍼센트

    public int[] _avatar_atk_percent;//아바타 각각의 퍼센트

    public UILabel[] _label_avatar_atk_percent;

    public UILabel[] _label_avatar_upgrade_price;
    public UILabel[] _label_avatar_buy_price;

    public UILabel[] _label_avatar_name;
    public UILabel[] _label_avatar_level;
    public UILabel[] _label_avatar_ment;

    /// <summary>
    /// Six entries, for slots 1 to 5 plus index 0. An _avatar array longer than 6 would run past
    /// these in LoadUpPrice and LoadBuyPrice.
    /// </summary>
    public long[] _avatar_upgrade_price = new long[6] ;

    public long[] _avatar_buy_price = new long[6];

    public static AvatarBase Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarBase)) as AvatarBase;
            }

            return _instance;
        }
    }

	// Use this for initialization
	void Start () {

        StartCall();

	}

    public void StartCall()
    {

        SetAvatarState();
        LoadString();
    }
	
	// Update is called once per frame
	void Update () {

        // Fixed to slots 1 to 5, so every per-avatar array used here needs at least 6 entries.
        // Unbought avatars keep whatever percent they last had, and the total below still sums all
        // five.
        for (int i = 1; i < 6; i++)
        {

            if (AvatarBuy.Instance._buy_avatar_state[i] == 1)
            {
                // Example: level 4 with AtkUpPer 5 gives 20.
                _avatar_atk_percent[i] = _avatar_level[i] * SlXmlMgr.Instance.GetInt("Avatar", "AtkUpPer", 10000 + i);
            }
        }

        _total_avatar_atk_percent = _avatar_atk_percent[1] + _avatar_atk_percent[2] + _avatar_atk_percent[3]
                                    + _avatar_atk_percent[4] + _avatar_atk_percent[5];
	}

    public void SetAvatarState()
    {

        for (int i = 1; i < _avatar.Length; i++)
        {

            // Speed drops by ASUpCount per level. Example: AtkSpeed 1000, ASUpCount 50 and level 3
            // give 850, which LoadString shows as 0.85.
            _avatar_atk_speed[i] = SlXmlMgr.Instance.GetInt("Avatar", "AtkSpeed", 10000 + i)
                                   - _avatar_level[i] * SlXmlMgr.Instance.GetInt("Avatar", "ASUpCount", 10000 + i);
            
        }


        LoadString();

        MC2UserInfo.Instance.RealAtk();
        MC2UserInfo.Instance.UpdateUI();
        
    }

    public void LoadString()
    {
        for (int i = 1; i < _avatar.Length; i++)
        {

            // Name and description text ids are offsets from 10220 and 10250 by slot.
            _label_avatar_name[i].text = SlXmlMgr.Instance.GetUIText(10220 + i);

            _label_avatar_atk_speed[i].text = (_avatar_atk_speed[i] * 0.001).ToString();

            _label_avatar_level[i].text = "Lv. " + _avatar_level[i].ToString();

            _label_avatar_ment[i].text = SlXmlMgr.Instance.GetUIText(10250 + i);

            // These raw data strings are overwritten when LoadUpPrice and LoadBuyPrice run at the
            // end of this method.
            _label_avatar_buy_price[i].text = SlXmlMgr.Instance.GetString("Avatar", "Price", 10000 + i);
            _label_avatar_upgrade_price[i].text = SlXmlMgr.Instance.GetString("Avatar", "UpPrice", 10000 + i);

            _label_avatar_atk_percent[i].text = (_avatar_level[i] * SlXmlMgr.Instance.GetInt("Avatar", "AtkUpPer", 10000 + i)).ToString();
        }
        LoadUpPrice();
        LoadBuyPrice();
    }

    public void LoadUpPrice()
    {
        // Uses the same ladder of units, each 100 times the last, as ArtifactBase.LoadUpPrice.
        // Price is UpPrice × level, so level 0 shows "+0". Example: 250000 passes A and B and ends
        // as "x25.0 B".
        for (int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
        {
            _avatar_upgrade_price[i] = SlXmlMgr.Instance.GetLong("Avatar", "UpPrice", 10000 + i) * _avatar_level[i];

            long oneprice = _avatar_upgrade_price[i];
            UILabel twoprice = _label_avatar_upgrade_price[i];

            long unit = 100;
            long unit_a = 100;
            long unit_b = unit_a * unit;
            long unit_c = unit_b * unit;
            long unit_d = unit_c * unit;
            long unit_e = unit_d * unit;
            long unit_f = unit_e * unit;
            long unit_g = unit_f * unit;
            long unit_h = unit_g * unit;
            long unit_i = unit_h * unit;

            twoprice.text = "+" + oneprice.ToString();
            if (oneprice > unit_a)
            {
                twoprice.text = "x" + (oneprice / unit_a).ToString() + "." + ((oneprice % unit_a) / 10).ToString() + " A";

                if (oneprice > unit_b)
                {
                    twoprice.text = "x" + (oneprice / unit_b).ToString() + "." + ((oneprice % unit_b) / 1000).ToString() + " B";

                    if (oneprice > unit_c)
                    {
                        twoprice.text = "x" + (oneprice / unit_c).ToString() + "." + ((oneprice % unit_c) / 100000).ToString() + " C";


                        if (oneprice > unit_d)
                        {
                            twoprice.text = "x" + (oneprice / unit_d).ToString() + "." + ((oneprice % unit_d) / 10000000).ToString() + " D";


                            if (oneprice > unit_e)
                            {
                                twoprice.text = "x" + (oneprice / unit_e).ToString() + "." + ((oneprice % unit_e) / 1000000000).ToString() + " E";

                                if (oneprice > unit_f)
                                {
                                    twoprice.text = "x" + (oneprice / unit_f).ToString() + "." + ((oneprice % unit_f) / 100000000000).ToString() + " F";

                                    if (oneprice > unit_g)
                                    {
                                        twoprice.text = "x" + (oneprice / unit_g).ToString() + "." + ((oneprice % unit_g) / 10000000000000).ToString() + " G";

                                        if (oneprice > unit_h)
                                        {
                                            twoprice.text = "x" + (oneprice / unit_h).ToString() + "." + ((oneprice % unit_h) / 1000000000000000).ToString() + " H";

                                            if (oneprice > unit_i)
                                            {
                                                twoprice.text = "x" + (oneprice / unit_i).ToString() + "." + ((oneprice % unit_i) / 100000000000000000).ToString() + " I";
                                            }
                                        }

                                    }
                                }

                            }
                        }
                    }
                }
            }

        }
    }
    public void LoadBuyPrice()
    {

        for (int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
        {
            // Buy price is flat, not scaled by level. AvatarShowCanBuy compares diamonds against
            // this cached value.
            _avatar_buy_price[i] = SlXmlMgr.Instance.GetLong("Avatar", "Price", 10000 + i);
            
            long oneprice = _avatar_buy_price[i]; UILabel twoprice = _label_avatar_buy_price[i];

            twoprice.text = oneprice.ToString();

        }
    }
}
