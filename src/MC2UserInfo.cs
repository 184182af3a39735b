/*
 * Holds the player's currencies, the dirt cap, and the per-tap dirt and critical values, and keeps
 * the on-screen labels in step with them. Every frame it recomputes the tap values from the item,
 * cube, avatar, artifact and skill bonuses and rewrites all labels, so changes made elsewhere show
 * within a frame. Other scripts change the balances directly and call UpdateUI for an immediate
 * refresh. Large numbers are shortened by dividing repeatedly by 100 and adding a letter suffix.
 */
using UnityEngine;

public class MC2UserInfo : MonoBehaviour {

    private static MC2UserInfo _instance;

    /// <summary>
    /// Finds the first instance in the scene on first access and caches it. If none exists it
    /// returns null, and the lookup is tried again on the next access.
    /// </summary>
    public static MC2UserInfo Instance {
        get {
            if (_instance == null) {
                _instance = GameObject.FindObjectOfType(typeof(MC2UserInfo)) as MC2UserInfo;
            }

            return _instance;
        }
    }


    /// <summary>
    /// Taps and the goblin change this balance directly; this class only formats it.
    /// </summary>
    public long _have_dirt = 0;
    /// <summary>
    /// This is the base dirt cap, which artifact slot 4 may raise; see ChangeNumToStringMaxDirt.
    /// </summary>
    public long _have_dirt_max = 2000000000;
    public long _have_soul_stone = 0;
    public long _have_diamond = 0;

    public UILabel _label_have_dirt;
    public UILabel _label_have_dirt_max;
    public UILabel _label_have_soul_stone;
    public UILabel _label_have_diamond;

    /// <summary>
    /// Base per-tap dirt, before item and percentage bonuses.
    /// </summary>
    public long _tap_base_get_dirt = 1;
    /// <summary>
    /// RealAtk overwrites this every frame, so the start value only lasts until the first Update.
    /// </summary>
    public long _tap_get_dirt = 99;
    public UILabel _label_tap_get_dirt;

    /// <summary>
    /// Critical chance before cube and artifact bonuses, on the same 0–10000 scale.
    /// </summary>
    public int _tap_base_critical_percent;
    /// <summary>
    /// GameTapDirtBtn compares this with a roll of 0–9999, so its unit is hundredths of a percent.
    /// </summary>
    public int _tap_critical_percent;
    /// <summary>
    /// Extra percent of tap dirt added on a critical hit.
    /// </summary>
    public int _tap_critical_dmg_percent;

    void Start() {
    }

    /// <summary>
    /// Recomputing before drawing makes the attack label show this frame's value.
    /// </summary>
    void Update() {
        RealAtk();
        UpdateUI();
    }

    public void RealAtk() {
        long temp_base_atk = _tap_base_get_dirt + TapItemList.Instance._item_total_atk;
        // Multiplying before the integer division keeps small percentages from rounding away; 30 /
        // 100 alone would be 0, whereas 100 × 30 / 100 = 30.
        long temp_plus_atk =
            temp_base_atk *
            (CubeAddState.Instance._cube_state_tap_damage + AvatarBase.Instance._total_avatar_atk_percent + ArtifactBase.Instance._real_state_count[0]) /
            100;

        // For example, base 1 + item 99 = 100, and with bonuses 20 + 10 + 0 = 30 percent the extra
        // is 30. An _up_count of 2 then gives (100 + 30) × 2 = 260 dirt per tap, while an
        // _up_count of 0 makes taps give nothing.
        _tap_get_dirt = (temp_base_atk + temp_plus_atk) * SkillGiftPower.Instance._up_count;

        // For example, base 500 + cube 100 + artifact 0 = 600, which is a 6% critical chance.
        _tap_critical_percent = _tap_base_critical_percent + CubeAddState.Instance._cube_state_critical_percent + ArtifactBase.Instance._real_state_count[3];
    }

    /// <summary>
    /// Rewrites the diamond, soul stone, attack, dirt and cap labels together. Each call reads the
    /// current fields, so it can be called any number of times.
    /// </summary>
    public void UpdateUI() {
        ChangeNumToStringHaveSoul();
        ChangeNumToStringHaveDia();
        ChangeNumToStringAtk();
        ChangeNumToStringHaveDirt();
        ChangeNumToStringMaxDirt();
    }

    /// <summary>
    /// Does the same work as one Update, for callers that need the values and labels ready
    /// immediately.
    /// </summary>
    public void StartCall() {
        RealAtk();
        UpdateUI();
    }

    public void ChangeNumToStringHaveDirt() {
        long temp_num = _have_dirt;
        UILabel temp_label = _label_have_dirt;

        long hundred = 100;
        long thousand = 100;
        long million = thousand * hundred;
        long billion = million * hundred;
        long trillion = billion * hundred;
        long qudrillion = trillion * hundred;
        long quintillion = qudrillion * hundred;
        long sextillion = quintillion * hundred;
        long septillion = sextillion * hundred;

        // Values of 100 or less, and negative values, stay as plain digits.
        temp_label.text = temp_num + "";

        // Each nested test that passes overwrites the text with the next unit, so the deepest
        // passing test decides.
        if (temp_num > thousand) {
            temp_label.text = (temp_num / thousand) + "." + ((temp_num % thousand) / 10) + " A";
            if (temp_num > million) {
                temp_label.text = (temp_num / million) + "." + ((temp_num % million) / 1000) + " B";
                if (temp_num > billion) {
                    temp_label.text = (temp_num / billion) + "." + ((temp_num % billion) / 100000) + " C";
                    if (temp_num > trillion) {
                        temp_label.text = (temp_num / trillion) + "." + ((temp_num % trillion) / 10000000) + " D";
                        if (temp_num > qudrillion) {
                            temp_label.text = (temp_num / qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E";
                            if (temp_num > quintillion) {
                                temp_label.text = (temp_num / quintillion) + "." + ((temp_num % quintillion) / 100000000000) + " F";
                                if (temp_num > sextillion) {
                                    temp_label.text = (temp_num / sextillion) + "." + ((temp_num % sextillion) / 10000000000000) + " G";
                                    if (temp_num > septillion) {
                                        temp_label.text = (temp_num / septillion) + "." + ((temp_num % septillion) / 1000000000000000) + " H";
                                        if (temp_num > (septillion * hundred)) {
                                            // septillion × hundred is 10^18, which is below the
                                            // long maximum of about 9.2×10^18, so the product does
                                            // not overflow.
                                            temp_label.text = (temp_num / (septillion * hundred)) + "." + ((temp_num % (septillion * hundred)) / 100000000000000000) + " I";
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
    /// Applies the same shortening as ChangeNumToStringHaveDirt to soul stones.
    /// </summary>
    public void ChangeNumToStringHaveSoul() {
        long temp_num = _have_soul_stone;
        UILabel temp_label = _label_have_soul_stone;

        long hundred = 100;
        long thousand = 100;
        long million = thousand * hundred;
        long billion = million * hundred;
        long trillion = billion * hundred;
        long qudrillion = trillion * hundred;
        long quintillion = qudrillion * hundred;
        long sextillion = quintillion * hundred;
        long septillion = sextillion * hundred;

        temp_label.text = temp_num + "";

        if (temp_num > thousand) {
            temp_label.text = (temp_num / thousand) + "." + ((temp_num % thousand) / 10) + " A";
            if (temp_num > million) {
                temp_label.text = (temp_num / million) + "." + ((temp_num % million) / 1000) + " B";
                if (temp_num > billion) {
                    temp_label.text = (temp_num / billion) + "." + ((temp_num % billion) / 100000) + " C";
                    if (temp_num > trillion) {
                        temp_label.text = (temp_num / trillion) + "." + ((temp_num % trillion) / 10000000) + " D";
                        if (temp_num > qudrillion) {
                            temp_label.text = (temp_num / qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E";
                            if (temp_num > quintillion) {
                                temp_label.text = (temp_num / quintillion) + "." + ((temp_num % quintillion) / 100000000000) + " F";
                                if (temp_num > sextillion) {
                                    temp_label.text = (temp_num / sextillion) + "." + ((temp_num % sextillion) / 10000000000000) + " G";
                                    if (temp_num > septillion) {
                                        temp_label.text = (temp_num / septillion) + "." + ((temp_num % septillion) / 1000000000000000) + " H";
                                        if (temp_num > (septillion * hundred)) {
                                            temp_label.text = (temp_num / (septillion * hundred)) + "." + ((temp_num % (septillion * hundred)) / 100000000000000000) + " I";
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
    /// Diamonds are shown in full digits without a suffix.
    /// </summary>
    public void ChangeNumToStringHaveDia() {
        long temp_num = _have_diamond;
        UILabel temp_label = _label_have_diamond;

        temp_label.text = temp_num + "";
    }
    /// <summary>
    /// Shows the effective cap, using the same slot-4 artifact formula as
    /// GameTapDirtBtn.SetHaveMaxDirt, and shows 0 for any state other than 0 or 1. For example, the
    /// base cap of 2,000,000,000 is over 10^8 but not over 10^10, so it reads 20.0 D.
    /// </summary>
    public void ChangeNumToStringMaxDirt() {
        long temp_num = 0;

        if (ArtifactBase.Instance._have_state[4] == 0) { temp_num = MC2UserInfo.Instance._have_dirt_max; } else if (ArtifactBase.Instance._have_state[4] == 1) { temp_num = MC2UserInfo.Instance._have_dirt_max + (ArtifactBase.Instance._level[4] + ArtifactBase.Instance._state_enchant_count[4]) * PopupExtention.Instance._arti_dirt_max; }

        UILabel temp_label = _label_have_dirt_max;

        long hundred = 100;
        long thousand = 100;
        long million = thousand * hundred;
        long billion = million * hundred;
        long trillion = billion * hundred;
        long qudrillion = trillion * hundred;
        long quintillion = qudrillion * hundred;
        long sextillion = quintillion * hundred;
        long septillion = sextillion * hundred;

        temp_label.text = temp_num + "";

        if (temp_num > thousand) {
            temp_label.text = (temp_num / thousand) + "." + ((temp_num % thousand) / 10) + " A";
            if (temp_num > million) {
                temp_label.text = (temp_num / million) + "." + ((temp_num % million) / 1000) + " B";
                if (temp_num > billion) {
                    temp_label.text = (temp_num / billion) + "." + ((temp_num % billion) / 100000) + " C";
                    if (temp_num > trillion) {
                        temp_label.text = (temp_num / trillion) + "." + ((temp_num % trillion) / 10000000) + " D";
                        if (temp_num > qudrillion) {
                            temp_label.text = (temp_num / qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E";
                            if (temp_num > quintillion) {
                                temp_label.text = (temp_num / quintillion) + "." + ((temp_num % quintillion) / 100000000000) + " F";
                                if (temp_num > sextillion) {
                                    temp_label.text = (temp_num / sextillion) + "." + ((temp_num % sextillion) / 10000000000000) + " G";
                                    if (temp_num > septillion) {
                                        temp_label.text = (temp_num / septillion) + "." + ((temp_num % septillion) / 1000000000000000) + " H";
                                        if (temp_num > (septillion * hundred)) {
                                            temp_label.text = (temp_num / (septillion * hundred)) + "." + ((temp_num % (septillion * hundred)) / 100000000000000000) + " I";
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
    /// Shortens the per-tap dirt; for example, 260 is shown as 2.6 A.
    /// </summary>
    public void ChangeNumToStringAtk() {
        long temp_num = _tap_get_dirt;
        UILabel temp_label = _label_tap_get_dirt;

        long hundred = 100;
        long thousand = 100;
        long million = thousand * hundred;
        long billion = million * hundred;
        long trillion = billion * hundred;
        long qudrillion = trillion * hundred;
        long quintillion = qudrillion * hundred;
        long sextillion = quintillion * hundred;
        long septillion = sextillion * hundred;

        temp_label.text = temp_num + "";

        if (temp_num > thousand) {
            temp_label.text = (temp_num / thousand) + "." + ((temp_num % thousand) / 10) + " A";
            if (temp_num > million) {
                temp_label.text = (temp_num / million) + "." + ((temp_num % million) / 1000) + " B";
                if (temp_num > billion) {
                    temp_label.text = (temp_num / billion) + "." + ((temp_num % billion) / 100000) + " C";
                    if (temp_num > trillion) {
                        temp_label.text = (temp_num / trillion) + "." + ((temp_num % trillion) / 10000000) + " D";
                        if (temp_num > qudrillion) {
                            temp_label.text = (temp_num / qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E";
                            if (temp_num > quintillion) {
                                temp_label.text = (temp_num / quintillion) + "." + ((temp_num % quintillion) / 100000000000) + " F";
                                if (temp_num > sextillion) {
                                    temp_label.text = (temp_num / sextillion) + "." + ((temp_num % sextillion) / 10000000000000) + " G";
                                    if (temp_num > septillion) {
                                        temp_label.text = (temp_num / septillion) + "." + ((temp_num % septillion) / 1000000000000000) + " H";
                                        if (temp_num > (septillion * hundred)) {
                                            temp_label.text = (temp_num / (septillion * hundred)) + "." + ((temp_num % (septillion * hundred)) / 100000000000000000) + " I";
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
