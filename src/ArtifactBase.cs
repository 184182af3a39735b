/*
 * Computes per-slot artifact stats and prices from SlXmlMgr data and each slot's level, then
 * writes them to labels. Start calls SetArtiState, which fills _real_state_count, has
 * WorkerItemList and MC2UserInfo refresh, and then calls LoadString. LoadString in turn calls
 * LoadUpPrice and LoadEnchantPrice. Every array is indexed by slot, and the data id for slot i is
 * 10000 + i. ArtifactDiafind reads slot 1 of _real_state_count as a per-million chance.
 */
using UnityEngine;

public class ArtifactBase : MonoBehaviour {

    private static ArtifactBase _instance;

    /// <summary>
    /// A value of 1 makes the slot count toward _real_state_count and 0 zeroes it; any other value
    /// leaves the previous total untouched. Its length drives the loops in SetArtiState, LoadString
    /// and LoadEnchantPrice, so every other per-slot array must be at least as long.
    /// </summary>
    public int[] _have_state;


    public int[] _state_count;

    public int[] _state_enchant_count;
    public int[] _level;

    public UILabel[] _label_up_price;
    public UILabel[] _label_echant_price;

    public UILabel[] _label_level;
    public UILabel[] _label_state_count;
    public UILabel[] _label_state_enchant_count;


    /// <summary>
    /// Final stat per slot: base State × level + enchant count, or 0 when the slot is not owned.
    /// </summary>
    public int[] _real_state_count;



    /// <summary>
    /// Fixed at 8 entries, and LoadUpPrice loops over this length, so _level and _label_up_price
    /// need at least 8 entries as well.
    /// </summary>
    public long[] _up_price = new long[8];

    /// <summary>
    /// Also 8 entries, but LoadEnchantPrice fills it over _have_state.Length, so that length must
    /// not exceed 8.
    /// </summary>
    public long[] _echant_price = new long[8];

    /// <summary>
    /// Lazy lookup: the first access searches the scene for an ArtifactBase and caches it. It stays
    /// null if none exists, and the next access searches again.
    /// </summary>
    public static ArtifactBase Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(ArtifactBase)) as ArtifactBase;
            }

            return _instance;
        }
    }

	// Use this for initialization
	void Start () {
        SetArtiState();
	}
	
	// Update is called once per frame
	void Update () {

	}

    public void SetArtiState()
    {

        for (int i = 0; i < _have_state.Length; i++)
        {
            _state_count[i] = SlXmlMgr.Instance.GetInt("Artifact", "State", 10000 + i);

            if (_have_state[i] == 0)
            {

                _real_state_count[i] = 0;

            }
            
          
            if (_have_state[i] == 1)
            {

                // Example: State 5, level 3 and enchant 2 give 5 × 3 + 2 = 17.
                _real_state_count[i] = (_state_count[i] * _level[i]) + _state_enchant_count[i];
            }
        }



        // These run only after every slot's total has been updated, and the labels are rebuilt
        // last.
        WorkerItemList.Instance.LoadAllState();
        
        
        
        MC2UserInfo.Instance.RealAtk();
        LoadString();
    }

    public void LoadString()
    {

        for (int i = 0; i < _have_state.Length; i++)
        {

            _label_level[i].text = "LV. " + _level[i].ToString();

            // Reaching or passing MaxLv replaces the number with the Max text.
            if (_level[i] >= SlXmlMgr.Instance.GetLong("Artifact", "MaxLv", 10000 + i))
            {
                _label_level[i].text = "LV. Max".ToString();
            }

            // Shows only the level part (State × level); the enchant bonus has its own label
            // below.
            _label_state_count[i].text = "+" + SlXmlMgr.Instance.GetLong("Artifact", "State", 10000 + i) * _level[i];

            _label_state_enchant_count[i].text = "+" + _state_enchant_count[i].ToString();
        }

        LoadUpPrice();
        LoadEnchantPrice();
    }

    public void LoadUpPrice()
    {

        for (int i = 0; i < _up_price.Length; i++)
        {
            // Cost scales linearly with level, so level 0 costs 0 and shows as "+0".
            _up_price[i] = SlXmlMgr.Instance.GetLong("Artifact", "UpPrice", 10000 + i) * _level[i];

            long oneprice = _up_price[i]; UILabel twoprice = _label_up_price[i];

            // Each unit is 100 times the previous one: A = 10^2, B = 10^4, and so on up to I =
            // 10^18, which still fits in a long.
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

            // Each deeper test overwrites the text, so the largest unit the price exceeds wins,
            // and the divisor on the remainder keeps one decimal digit. Example: 12345 passes A
            // ("x123.4 A") and then B, so it ends as "x1.2 B". A price of exactly 100 stays "+100"
            // because the tests are strict.
            twoprice.text = "+" + oneprice.ToString();
            if (oneprice > unit_a)
            {
                twoprice.text = "x" + (oneprice / unit_a).ToString() + "." + ((oneprice % unit_a) / 10).ToString() + " A";

                if (oneprice > unit_b)
                {
                    twoprice.text = "x" + (oneprice / unit_b).ToString() + "." + ((oneprice % unit_b) / 1000).ToString()  + " B";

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

    public void LoadEnchantPrice()
    {
        for (int i = 0; i < _have_state.Length; i++)
        {
            // Enchant price does not scale with level and is shown as a plain number.
            _echant_price[i] = SlXmlMgr.Instance.GetLong("Artifact", "EcPrice", 10000 + i);
            long oneprice = _echant_price[i]; UILabel twoprice = _label_echant_price[i];

            twoprice.text = oneprice.ToString();
        }
    }
}
