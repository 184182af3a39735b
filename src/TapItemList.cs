/*
 * Tracks level, next price and current attack for a set of tap items (arrays sized for 22),
 * handles buying a level-up, and writes the results into labels owned by TapItemBase.
 * LearnTapItem00 spends the currency in MC2UserInfo._have_dirt, raises one item's level, and
 * recomputes that item's price and its attack with a tier multiplier. It then turns on skill icons
 * in TapItemSkill and refreshes totals and labels. LoadAllState rebuilds attack and price for
 * every item from _item_level plus SlXmlMgr table data, so _item_level must be filled first. The
 * three ChangeNumToString methods share one base-100 scheme that shortens large numbers with
 * letter suffixes.
 */
using UnityEngine;

public class TapItemList : MonoBehaviour
{
    private static TapItemList _instance;
    /// <summary>
    /// Looks up the first TapItemList in the scene on first access and caches it. It looks again
    /// whenever the cached object compares equal to null, and returns null if none is loaded.
    /// </summary>
    public static TapItemList Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof (TapItemList)) as TapItemList;
            }
            return _instance;
        }
    }

    /// <summary>
    /// Holds each item's attack after its tier multiplier. TotalTapAtk reads indexes 0 to 21
    /// directly, so the array must keep at least 22 entries.
    /// </summary>
    public long  [] _item_current_atk = new long  [22];
    /// <summary>
    /// Sum of all current attack values; only TotalTapAtk sets it.
    /// </summary>
    public long _item_total_atk;
    /// <summary>
    /// Has no initializer here, so it must be assigned before LoadAllState, LearnTapItem00 or
    /// LoadAllString index it.
    /// </summary>
    public int   [] _item_level;
    /// <summary>
    /// Cost of each item's next level. TapItemShowCanBuy compares it with the player's currency to
    /// decide which buy overlays to show.
    /// </summary>
    public long  [] _item_price = new long  [22];
    public GameObject _effect;
    public GameObject [] _effect_parent;

    // Use this for initialization
    void Start()
    {
        
    
    }
    
    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Tries one level-up of item _num. At max level, or when the currency is short, it only shows
    /// a one-button popup with a UI text; otherwise it charges the current price, raises the level
    /// and recomputes price and attack. Table rows are keyed 10000 + _num, so item 3 reads row
    /// 10003.
    /// </summary>
    public void LearnTapItem00(int _num)
    {
        int _default_max_level = SlXmlMgr.Instance.GetInt("TapItem", "MaxLv", 10000+_num);

        long _default_price = SlXmlMgr.Instance.GetLong("TapItem", "BasePrice", 10000+_num);

        // This is an equality test, so a level already above MaxLv matches none of the three
        // branches: nothing is bought and only the labels refresh.
        if (_item_level[_num] == _default_max_level)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20005);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }

        else if (_item_level[_num] < _default_max_level && MC2UserInfo.Instance._have_dirt < _item_price[_num])
        {
            // Reached when the item is below max level but _have_dirt is less than the stored
            // price.
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20001);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }

        else if (_item_level[_num] < _default_max_level && MC2UserInfo.Instance._have_dirt >= _item_price[_num])
        {
            // Charges the price stored at the last level-up (or by LoadAllState) before the level
            // changes, so the player pays for the level about to be gained.
            MC2UserInfo.Instance._have_dirt -= _item_price[_num];
            GameRecord.Instance._spend_dirt += _item_price[_num];

            // Clamps the lifetime spend record at 8 × 10^18, just under long.MaxValue of about
            // 9.22 × 10^18.
            if (GameRecord.Instance._spend_dirt > 8000000000000000000)
                GameRecord.Instance._spend_dirt = 8000000000000000000;

            // The level rises before price and attack are recomputed, so both use the new level.
            _item_level[_num]++;
			AchieveAction.Instance.LearnTap();
            // Next price is base × L² + base × L³ − 3 for the new level L, computed in long. For
            // example, base 10 at L = 2 gives 10 × 4 + 10 × 8 − 3 = 117.
            _item_price[_num] = _default_price * _item_level[_num] *
                _item_level[_num] + _default_price * _item_level[_num] *
                _item_level[_num] * _item_level[_num] - 3;
            // Plain attack is level times the table's Atk, before any tier multiplier. For
            // example, Atk 5 at level 30 gives 150, and the 25–74 tier then makes it 600.
            _item_current_atk[_num] = _item_level[_num] *
     SlXmlMgr.Instance.GetLong("TapItem", "Atk", 10000+_num);

            // The five ranges [10,25), [25,75), [75,150), [150,250) and 250 up do not overlap, so
            // at most one multiplier (2, 4, 8, 16 or 48) applies and levels below 10 keep the
            // plain value. Each tier turns on its own icon and every lower one; icons are only
            // switched on here.
            if (_item_level[_num] >= 10 && _item_level[_num] < 25)
            {
                _item_current_atk[_num] *= 2;
                TapItemSkill.Instance._skill_icon_01[_num].gameObject.SetActive(true);
            }

            if (_item_level[_num] >= 25 && _item_level[_num] < 75)
            {
                _item_current_atk[_num] *= 4;
                TapItemSkill.Instance._skill_icon_01[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[_num].gameObject.SetActive(true);
            }

            if (_item_level[_num] >= 75 && _item_level[_num] < 150)
            {
                _item_current_atk[_num] *= 8;
                TapItemSkill.Instance._skill_icon_01[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_03[_num].gameObject.SetActive(true);
            }

            if (_item_level[_num] >= 150 && _item_level[_num] < 250)
            {
                _item_current_atk[_num] *= 16;
                TapItemSkill.Instance._skill_icon_01[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_03[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_04[_num].gameObject.SetActive(true);
            }


            if (_item_level[_num] >= 250)
            {
                _item_current_atk[_num] *= 48;
                TapItemSkill.Instance._skill_icon_01[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_03[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_04[_num].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_05[_num].gameObject.SetActive(true);
            }
            
            // Re-sums all items so _item_total_atk includes the new value before MC2UserInfo
            // recomputes its attack and redraws.
            TotalTapAtk();
            MC2UserInfo.Instance.RealAtk();
            MC2UserInfo.Instance.UpdateUI();
        }

        // Runs on every path, including refusals, so the labels and the currency text always
        // reflect the current arrays.
        LoadAllString();
        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();

    }

    /// <summary>
    /// Adds indexes 0 to 21 written out by hand, so the sum always covers exactly 22 entries,
    /// however many labels exist.
    /// </summary>
    public void TotalTapAtk()
    {
        _item_total_atk =  _item_current_atk[0]
                          + _item_current_atk[1] + _item_current_atk[2] + _item_current_atk[3] + _item_current_atk[4]
                          + _item_current_atk[5] + _item_current_atk[6] + _item_current_atk[7] + _item_current_atk[8]
                          + _item_current_atk[9] + _item_current_atk[10] + _item_current_atk[11] + _item_current_atk[12]
                          + _item_current_atk[13] + _item_current_atk[14] + _item_current_atk[15] + _item_current_atk[16]
                          + _item_current_atk[17] + _item_current_atk[18] + _item_current_atk[19] + _item_current_atk[20]
                          + _item_current_atk[21];
    }

    /// <summary>
    /// For each item that has a name label, adds the table's BaseLv to the stored level, then
    /// recomputes attack and next price. Each call adds BaseLv again, so levels grow with every
    /// call and the method should run once per load.
    /// </summary>
    public void LoadAllState()
    {
        // The loop bound is the label count, so _item_level, _item_current_atk, _item_price and
        // the skill icon arrays must be at least that long.
        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {

            long _default_price = SlXmlMgr.Instance.GetLong("TapItem", "BasePrice", 10000 + i);

            _item_level[i] = _item_level[i] + SlXmlMgr.Instance.GetInt("TapItem", "BaseLv", 10000 + i);

            _item_current_atk[i] = _item_level[i] * SlXmlMgr.Instance.GetLong("TapItem", "Atk", 10000 + i);

            // These tiers and multipliers must stay identical to those in LearnTapItem00, so a
            // loaded item shows the same attack as one just levelled to the same level.
            if (_item_level[i] >= 10 && _item_level[i] < 25)
            {
                _item_current_atk[i] *= 2;
                TapItemSkill.Instance._skill_icon_01[i].gameObject.SetActive(true);
            }

            if (_item_level[i] >= 25 && _item_level[i] < 75)
            {
                _item_current_atk[i] *= 4;
                TapItemSkill.Instance._skill_icon_01[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[i].gameObject.SetActive(true);
            }

            if (_item_level[i] >= 75 && _item_level[i] < 150)
            {
                _item_current_atk[i] *= 8;
                TapItemSkill.Instance._skill_icon_01[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_03[i].gameObject.SetActive(true);
            }

            if (_item_level[i] >= 150 && _item_level[i] < 250)
            {
                _item_current_atk[i] *= 16;
                TapItemSkill.Instance._skill_icon_01[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_03[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_04[i].gameObject.SetActive(true);
            }

            if (_item_level[i] >= 250)
            {
                _item_current_atk[i] *= 48;
                TapItemSkill.Instance._skill_icon_01[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_02[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_03[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_04[i].gameObject.SetActive(true);
                TapItemSkill.Instance._skill_icon_05[i].gameObject.SetActive(true);
            }

            // A level of 0 charges the plain BasePrice, because the formula would give −3 there.
            // Any other level uses base × L² + base × L³ − 3; for example, base 10 at level 1
            // gives 10 + 10 − 3 = 17.
            if (_item_level[i] == 0)
            {
                _item_price[i] = SlXmlMgr.Instance.GetLong("TapItem", "BasePrice", 10000 + i);
            }

            if (_item_level[i] != 0)
            {
                _item_price[i] = _default_price * _item_level[i] *
                _item_level[i] + _default_price * _item_level[i] *
                _item_level[i] * _item_level[i] - 3;
            }
        }

        // Pushes the rebuilt levels, prices and attacks into the labels.
        LoadAllString();
    }
    

    /// <summary>
    /// Writes each item's name (UI text id 11300 + i) and its "LV. n" label. Each of the three
    /// formatters loops over all items itself, so every price and attack label is rewritten once
    /// per outer iteration, with the same final text as a single pass.
    /// </summary>
    public void LoadAllString()
    {
        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {
            TapItemBase.Instance._label_tap_item_name[i].text = SlXmlMgr.Instance.GetUIText(11300+i);
            TapItemBase.Instance._label_tap_item_level[i].text = "LV. " + _item_level[i];     

            ChangeNumToStringPrice();
            ChangeNumToStringCurrentAtk();
            ChangeNumToStringAtk();
        }
    }


    /// <summary>
    /// Formats each price into its label with a base-100 ladder. The units are 100, 10^4, 10^6 and
    /// so on up to 10^16 (H), plus 10^18 for I. Each nested test overwrites the text when the
    /// number exceeds the next unit, so the largest passing unit wins. The text is the whole part,
    /// a dot, then one digit: remainder / (unit / 10). For example, 12345 is over 10^4, giving
    /// 12345 / 10000 = 1 and 2345 / 1000 = 2, which shows "1.2 B".
    /// </summary>
    public void ChangeNumToStringPrice()
    {
        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {
            long _number = _item_price[i];
            UILabel _ui_label = TapItemBase.Instance._label_tap_item_price[i];
            long _hundred = 100;

            long _danwi_1 = _hundred;
            long _danwi_2 = _danwi_1 * _hundred;
            long _danwi_3 = _danwi_2 * _hundred;
            long _danwi_4 = _danwi_3 * _hundred;
            long _danwi_5 = _danwi_4 * _hundred;
            long _danwi_6 = _danwi_5 * _hundred;
            long _danwi_7 = _danwi_6 * _hundred;
            long _danwi_8 = _danwi_7 * _hundred;

            // Values of 100 or less, including 0 and negatives, stay as plain digits, because
            // every test below is a strict "greater than".
            _ui_label.text = _number.ToString();

            if (_number > _danwi_1)
            {
                // For example, 150 gives 150 / 100 = 1 and 50 / 10 = 5, which shows "1.5 A".
                _ui_label.text = (_number / _danwi_1) + "." + (_number % _danwi_1 / (_hundred / 10)) + " A";

                if (_number > _danwi_2)
                {
                    _ui_label.text = (_number / _danwi_2) + "." + (_number % _danwi_2 / (_hundred * (_hundred / 10))) + " B";

                    if (_number > _danwi_3)
                    {
                        _ui_label.text = (_number / _danwi_3) + "." + (_number % _danwi_3 / (_hundred * (_hundred * (_hundred / 10)))) + " C";

                        if (_number > _danwi_4)
                        {
                            _ui_label.text = (_number / _danwi_4) + "." + (_number % _danwi_4 / (_hundred * (_hundred * (_hundred * (_hundred / 10))))) + " D";

                            if (_number > _danwi_5)
                            {
                                _ui_label.text = (_number / _danwi_5) + "." + (_number % _danwi_5 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))) + " E";

                                if (_number > _danwi_6)
                                {
                                    _ui_label.text = (_number / _danwi_6) + "." + (_number % _danwi_6 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10))))))) + " F";

                                    if (_number > _danwi_7)
                                    {
                                        _ui_label.text = (_number / _danwi_7) + "." + (_number % _danwi_7 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))))) + " G";

                                        if (_number > _danwi_8)
                                        {
                                            _ui_label.text = (_number / _danwi_8) + "." + (_number % _danwi_8 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10))))))))) + " H";

                                            // This top step uses 10^18 as its unit, with 10^17 as
                                            // the divisor for the single decimal digit.
                                            if (_number > _danwi_8 * _hundred)
                                            {
                                                _ui_label.text = (_number / (_danwi_8 * _hundred)) + "." + (_number % (_danwi_8 * _hundred) / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))))))) + " I";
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

    /// <summary>
    /// Applies the same ladder as the prices to _item_current_atk, writing into the current-attack
    /// labels. For example, 600 shows "6.0 A" because 600 % 100 is 0.
    /// </summary>
    public void ChangeNumToStringCurrentAtk()
    {
        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {
            long _number = _item_current_atk[i];
            UILabel _ui_label = TapItemBase.Instance._label_tap_item_current_atk[i];
            long _hundred = 100;

            long _danwi_1 = _hundred;
            long _danwi_2 = _danwi_1 * _hundred;
            long _danwi_3 = _danwi_2 * _hundred;
            long _danwi_4 = _danwi_3 * _hundred;
            long _danwi_5 = _danwi_4 * _hundred;
            long _danwi_6 = _danwi_5 * _hundred;
            long _danwi_7 = _danwi_6 * _hundred;
            long _danwi_8 = _danwi_7 * _hundred;

            _ui_label.text = _number.ToString();

            if (_number > _danwi_1)
            {
                _ui_label.text = (_number / _danwi_1) + "." + (_number % _danwi_1 / (_hundred / 10)) + " A";

                if (_number > _danwi_2)
                {
                    _ui_label.text = (_number / _danwi_2) + "." + (_number % _danwi_2 / (_hundred * (_hundred / 10))) + " B";

                    if (_number > _danwi_3)
                    {
                        _ui_label.text = (_number / _danwi_3) + "." + (_number % _danwi_3 / (_hundred * (_hundred * (_hundred / 10)))) + " C";

                        if (_number > _danwi_4)
                        {
                            _ui_label.text = (_number / _danwi_4) + "." + (_number % _danwi_4 / (_hundred * (_hundred * (_hundred * (_hundred / 10))))) + " D";

                            if (_number > _danwi_5)
                            {
                                _ui_label.text = (_number / _danwi_5) + "." + (_number % _danwi_5 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))) + " E";

                                if (_number > _danwi_6)
                                {
                                    _ui_label.text = (_number / _danwi_6) + "." + (_number % _danwi_6 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10))))))) + " F";

                                    if (_number > _danwi_7)
                                    {
                                        _ui_label.text = (_number / _danwi_7) + "." + (_number % _danwi_7 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))))) + " G";

                                        if (_number > _danwi_8)
                                        {
                                            _ui_label.text = (_number / _danwi_8) + "." + (_number % _danwi_8 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10))))))))) + " H";

                                            if (_number > _danwi_8 * _hundred)
                                            {
                                                _ui_label.text = (_number / (_danwi_8 * _hundred)) + "." + (_number % (_danwi_8 * _hundred) / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))))))) + " I";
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

    /// <summary>
    /// Shows each item's per-level Atk from the table, not its current multiplied attack, with a
    /// "+" prefix and a " DPT" suffix on the same ladder. For example, Atk 5 shows "+5 DPT" and Atk
    /// 250 shows "+2.5 A DPT".
    /// </summary>
    public void ChangeNumToStringAtk()
    {
        for (int i = 0; i < TapItemBase.Instance._label_tap_item_name.Length; i++)
        {
            long _number = SlXmlMgr.Instance.GetLong("TapItem", "Atk", 10000 + i);
            UILabel _ui_label = TapItemBase.Instance._label_tap_item_atk[i];
            long _hundred = 100;

            long _danwi_1 = _hundred;
            long _danwi_2 = _danwi_1 * _hundred;
            long _danwi_3 = _danwi_2 * _hundred;
            long _danwi_4 = _danwi_3 * _hundred;
            long _danwi_5 = _danwi_4 * _hundred;
            long _danwi_6 = _danwi_5 * _hundred;
            long _danwi_7 = _danwi_6 * _hundred;
            long _danwi_8 = _danwi_7 * _hundred;

            _ui_label.text = "+" + _number.ToString()+ " DPT";
     
            if (_number > _danwi_1)
            {
                _ui_label.text = "+" + (_number / _danwi_1) + "." + (_number % _danwi_1 / (_hundred / 10)) + " A DPT";

                if (_number > _danwi_2)
                {
                    _ui_label.text = "+" + (_number / _danwi_2) + "." + (_number % _danwi_2 / (_hundred * (_hundred / 10))) + " B DPT";

                    if (_number > _danwi_3)
                    {
                        _ui_label.text = "+" + (_number / _danwi_3) + "." + (_number % _danwi_3 / (_hundred * (_hundred * (_hundred / 10)))) + " C DPT";

                        if (_number > _danwi_4)
                        {
                            _ui_label.text = "+" + (_number / _danwi_4) + "." + (_number % _danwi_4 / (_hundred * (_hundred * (_hundred * (_hundred / 10))))) + " D DPT";

                            if (_number > _danwi_5)
                            {
                                _ui_label.text = "+" + (_number / _danwi_5) + "." + (_number % _danwi_5 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))) + " E DPT";

                                if (_number > _danwi_6)
                                {
                                    _ui_label.text = "+" + (_number / _danwi_6) + "." + (_number % _danwi_6 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10))))))) + " F DPT";

                                    if (_number > _danwi_7)
                                    {
                                        _ui_label.text = "+" + (_number / _danwi_7) + "." + (_number % _danwi_7 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))))) + " G DPT";

                                        if (_number > _danwi_8)
                                        {
                                            _ui_label.text = "+" + (_number / _danwi_8) + "." + (_number % _danwi_8 / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10))))))))) + " H DPT";

                                            if (_number > _danwi_8 * _hundred)
                                            {
                                                _ui_label.text = "+" + (_number / (_danwi_8 * _hundred)) + "." + (_number % (_danwi_8 * _hundred) / (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred * (_hundred / 10)))))))))) + " I DPT";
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
}
