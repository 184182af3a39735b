/*
 * Holds per-slot worker stats (level, attack, attack speed, price) and rebuilds them from the data
 * table. LoadAllState does this for every slot at startup, and LearnWorkerItem00 does it for one
 * slot when a worker is leveled. Both derive attack as level times table attack and price from a
 * cubic formula in level, and both unlock milestone icons at levels 10, 50, 100, 150 and 200.
 * After each change, LoadAllString refreshes the labels held by WorkerItemBase, formatting large
 * numbers with letter suffixes. Slot i reads table row 10000 + i.
 */
using UnityEngine;

public class WorkerItemList : MonoBehaviour {
   private static WorkerItemList _instance;

   public static WorkerItemList Instance {
      get {
         if(_instance == null) {
            _instance = FindObjectOfType(typeof(WorkerItemList)) as WorkerItemList;
         }
         
         return _instance;
      }
   }

   public long _item_total_atk;
	public int[] _item_level;
	public float[] _item_atk_speed;
	public int[] _item_critical;
	public int[] _item_critical_per;
	public GameObject _effect;
	public GameObject[] _effect_parent;
   /// <summary>
   /// The length of 14 matches the timer array in WorkerItemBase. Loops here run to the label array
   /// length, which must not exceed it.
   /// </summary>
   public long[] _item_current_atk = new long[14];
	public long[] _item_price = new long[14];

	void Start() {
	}
	
	void Update() {
	}

   public void LearnWorkerItem00(int _num) {
      // Three checks run in order. At max level one notice pops up; below max without enough dirt
      // a different notice pops up; below max with enough dirt the purchase goes through. Only the
      // third changes the level, so at most one fires per call. A level above max matches none of
      // them.
      int _item_max_level = SlXmlMgr.Instance.GetInt("WorkerItem", "MaxLv", 10000 + _num);
      long _item_price_temp = SlXmlMgr.Instance.GetLong("WorkerItem", "BasePrice", 10000 + _num);

      if(_item_level[ _num ] == _item_max_level) {
         PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20005);
         PopupPublicMsg.Instance.OnOneBtnPop();
      }

      if(_item_level[ _num ] < _item_max_level && MC2UserInfo.Instance._have_dirt < _item_price[ _num ]) {
         PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20001);
         PopupPublicMsg.Instance.OnOneBtnPop();
      }

      if(_item_level[ _num ] < _item_max_level && MC2UserInfo.Instance._have_dirt >= _item_price[ _num ]) {
         MC2UserInfo.Instance._have_dirt -= _item_price[ _num ];
         GameRecord.Instance._spend_dirt += _item_price[ _num ];
         // Keeps the lifetime spend total at or below 8e18, under the long maximum of about
         // 9.22e18.
         if(GameRecord.Instance._spend_dirt > 8000000000000000000L) { GameRecord.Instance._spend_dirt = 8000000000000000000L; }

         _item_level[ _num ] += 1;
         AchieveAction.Instance.LearnWorker();
         // The next price comes from the new level L: base × L² + base × L³ − 3. With a base price
         // of 10, reaching level 1 makes the next cost 10 + 10 − 3 = 17, and reaching level 2
         // makes it 40 + 80 − 3 = 117.
         _item_price[ _num ] = (_item_price_temp * _item_level[ _num ] * _item_level[ _num ]) + (_item_price_temp * _item_level[ _num ] * _item_level[ _num ] * _item_level[ _num ]) - 3;
		      // Attack is rebuilt from the level on every purchase, so the doubling at level 50
		      // below applies once rather than stacking.
		      _item_current_atk[ _num ] = _item_level[ _num ] * SlXmlMgr.Instance.GetLong("WorkerItem", "Atk", 10000 + _num);
 	
         // In these files this value feeds only the attack speed label; the hit timer in
         // WorkerItemBase computes its own interval. Here the cube reduction is taken only while
         // cube selection 3 is active.
         _item_atk_speed[ _num ] = SlXmlMgr.Instance.GetFloat("WorkerItem","ATkSpeed", 10000 + _num) - ArtifactBase.Instance._real_state_count[ 2 ];
         if(CubeBase.Instance._cube_select_number == 3) { _item_atk_speed[ _num ] = SlXmlMgr.Instance.GetFloat("WorkerItem","ATkSpeed", 10000 + _num) - ArtifactBase.Instance._real_state_count[ 2 ] - CubeAddState.Instance._cube_state_worker_atk_speed; }
         if(SkillBase.Instance._skill_state[ 1 ] == 1) { _item_atk_speed[ _num ] -= 200; }

         // The milestone checks are cumulative: at level 150, the blocks for 10, 50, 100 and 150
         // all run. Icons are only switched on here, never off.
         if(_item_level[ _num ] >= 10) {
            WorkerItemSkill.Instance._skill_icon_01[ _num ].gameObject.SetActive(true);
            WorkerItemBase.Instance._skill_learn_state[ _num ] = 10;
         }

         if(_item_level[ _num ] >= 50) {
            WorkerItemSkill.Instance._skill_icon_02[ _num ].gameObject.SetActive(true);
            _item_current_atk[ _num ] *= 2;
         }

         if(_item_level[ _num ] >= 100) { 
            // This is in milliseconds, matching the 250 taken off the hit interval in
            // WorkerItemBase at level 100.
            _item_atk_speed[ _num ] -= 250;
            WorkerItemSkill.Instance._skill_icon_03[ _num ].gameObject.SetActive(true);
         }

         if(_item_level[ _num ] >= 150) {
            // The critical bonus of +50 is set, not added, so it counts once like the attack tier.
            _item_critical[ _num ] = 50;
            WorkerItemSkill.Instance._skill_icon_04[ _num ].gameObject.SetActive(true);
         }

         if(_item_level[ _num ] >= 200) {
            WorkerItemSkill.Instance._skill_icon_05[ _num ].gameObject.SetActive(true);
            WorkerItemBase.Instance._skill_learn_state[ _num ] = 11;            
         }

         MC2UserInfo.Instance.UpdateUI();
      }
      
      // This runs even when no purchase happened, so labels and dirt text are also refreshed after
      // a refused request.
      LoadAllString();      
      MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
   }
	
   /// <summary>
   /// Recomputes every slot from its loaded level. The table's base level is added to the current
   /// level on each call, so a second call raises levels again.
   /// </summary>
   public void LoadAllState() {
      for (int i = 0; i < WorkerItemBase.Instance._label_tap_item_name.Length; i++) {
         long _item_base_price = SlXmlMgr.Instance.GetLong("WorkerItem", "BasePrice", 10000 + i);

         _item_level[ i ] = _item_level[ i ] + SlXmlMgr.Instance.GetInt("WorkerItem", "BaseLv", 10000 + i);
			_item_current_atk[ i ] = _item_level[ i ] * SlXmlMgr.Instance.GetLong("WorkerItem", "Atk", 10000 + i);
			
         _item_atk_speed[ i ] = SlXmlMgr.Instance.GetFloat("WorkerItem","ATkSpeed", 10000 + i) - ArtifactBase.Instance._real_state_count[ 2 ];
         if(CubeBase.Instance._cube_select_number == 3) { _item_atk_speed[ i ] = SlXmlMgr.Instance.GetFloat("WorkerItem","ATkSpeed", 10000 + i) - ArtifactBase.Instance._real_state_count[ 2 ] - CubeAddState.Instance._cube_state_worker_atk_speed; }
         if(SkillBase.Instance._skill_state[ 1 ] == 1) { _item_atk_speed[ i ] -= 200; }

         if(_item_level[ i ] >= 10) {
            WorkerItemBase.Instance._skill_learn_state[ i ] = 10;
            WorkerItemSkill.Instance._skill_icon_01[ i ].gameObject.SetActive(true);
         }
			
			if(_item_level[ i ] >= 50) {
            WorkerItemSkill.Instance._skill_icon_01[ i ].gameObject.SetActive(true);
            WorkerItemSkill.Instance._skill_icon_02[ i ].gameObject.SetActive(true);
            _item_current_atk[ i ] *= 2;
			}
			
			if(_item_level[ i ] >= 100) {
				_item_atk_speed[ i ] -= 250;
            WorkerItemSkill.Instance._skill_icon_01[ i ].gameObject.SetActive(true);
            WorkerItemSkill.Instance._skill_icon_02[ i ].gameObject.SetActive(true);
            WorkerItemSkill.Instance._skill_icon_03[ i ].gameObject.SetActive(true);
			}
			
			if(_item_level[ i ] >= 150) {
				// The critical bonus is set once, as in LearnWorkerItem00.
				_item_critical[ i ] = 50;
            WorkerItemSkill.Instance._skill_icon_01[ i ].gameObject.SetActive(true);
            WorkerItemSkill.Instance._skill_icon_02[ i ].gameObject.SetActive(true);
            WorkerItemSkill.Instance._skill_icon_03[ i ].gameObject.SetActive(true);
            WorkerItemSkill.Instance._skill_icon_04[ i ].gameObject.SetActive(true);
			}
			
			if(_item_level[ i ] >= 200) {
           WorkerItemSkill.Instance._skill_icon_01[ i ].gameObject.SetActive(true);
           WorkerItemSkill.Instance._skill_icon_02[ i ].gameObject.SetActive(true);
           WorkerItemSkill.Instance._skill_icon_03[ i ].gameObject.SetActive(true);
           WorkerItemSkill.Instance._skill_icon_04[ i ].gameObject.SetActive(true);
           WorkerItemSkill.Instance._skill_icon_05[ i ].gameObject.SetActive(true);
            WorkerItemBase.Instance._skill_learn_state[ i ] = 11;
			}

			// A level of 0 takes the table base price directly, because the formula below would
			// give 0 + 0 − 3 = −3.
			if(_item_level[ i ] == 0) {
			   _item_price[ i ] = _item_base_price;
			}
			
			if(_item_level[ i ] != 0) {
			  _item_price[ i ] = (_item_base_price * _item_level[ i ] * _item_level[ i ]) + (_item_base_price * _item_level[ i ] * _item_level[ i ] * _item_level[ i ]) - 3;
			}
		}

      LoadAllString();
   }

   /// <summary>
   /// Writes the name, level and attack speed for each slot. Attack speed is stored in milliseconds
   /// and shown in seconds with three decimals, so 1750 becomes "1.750". The three formatting calls
   /// each rewrite every slot, so inside this loop the full pass repeats once per slot.
   /// </summary>
   public void LoadAllString() {
		for(int i = 0; i < WorkerItemBase.Instance._label_tap_item_name.Length; i++) {
			WorkerItemBase.Instance._label_tap_item_name[ i ].text = SlXmlMgr.Instance.GetText("WorkerItem", "Name", 10000 + i);
         WorkerItemBase.Instance._label_tap_item_level[ i ].text = "LV. " + _item_level[ i ].ToString();

         WorkerItemBase.Instance._label_tap_item_atk_speed[ i ].text = (_item_atk_speed[ i ] * 0.001).ToString("N3");
			
			ChangeNumToStringPrice();
			ChangeNumToStringCurrentAtk();
			ChangeNumToStringAtk();
		}
   }

	/// <summary>
	/// Formats each price in steps of 100. Values above 100 are divided by 100 with suffix A,
	/// values above 10,000 by 10,000 with B, and so on up to 10^18 with I. One digit from the
	/// remainder follows the point: 250 shows "2.5 A" and 12,345 shows "1.2 B". The comparisons are
	/// strict, so exactly 100 shows as "100".
	/// </summary>
	public void ChangeNumToStringPrice() {
		for(int i = 0; i < WorkerItemBase.Instance._label_tap_item_name.Length; i++) {
			long _temp = _item_price[ i ];
			UILabel	_worker_slot_label = WorkerItemBase.Instance._label_tap_item_price[ i ];
			// The largest divisor, 100^9 = 10^18, still fits in a long.
			long _unit = 100, _temp_unit = _unit;
			long _temp_div_021 = _unit * _unit;
			long _temp_div_a = _temp_div_021 * _unit;
			long _temp_div_ab = _temp_div_a * _unit;
			long _temp_div_abc = _temp_div_ab * _unit;
			long _temp_div_abcd = _temp_div_abc * _unit;
			long _temp_div_abcde = _temp_div_abcd * _unit;
			long _temp_div_abcdef = _temp_div_abcde * _unit;
			long _temp_div_abcdefg = _temp_div_abcdef * _unit;

			_worker_slot_label.text = _temp.ToString();
			if(_temp > _temp_unit)
			{
				_worker_slot_label.text = (_temp / _temp_unit) + "."+ ((_temp % _temp_unit) / 10) + " A";
				if(_temp > _temp_div_021)
				{
					_worker_slot_label.text = (_temp / _temp_div_021) + "."+ ((_temp % _temp_div_021) / 1000) + " B";
					if(_temp > _temp_div_a)
					{
						_worker_slot_label.text = (_temp / _temp_div_a) + "."+ ((_temp % _temp_div_a) / 100000) + " C";
						if(_temp > _temp_div_ab)
						{
							_worker_slot_label.text = (_temp / _temp_div_ab) + "."+ ((_temp % _temp_div_ab) / 10000000) + " D";
							if(_temp > _temp_div_abc)
							{
								_worker_slot_label.text = (_temp / _temp_div_abc) + "."+ ((_temp % _temp_div_abc) / 1000000000) + " E";
								if(_temp > _temp_div_abcd)
								{
									_worker_slot_label.text = (_temp / _temp_div_abcd) + "."+ ((_temp % _temp_div_abcd) / 100000000000) + " F";
									if(_temp > _temp_div_abcde)
									{
										_worker_slot_label.text = (_temp / _temp_div_abcde) + "."+ ((_temp % _temp_div_abcde) / 10000000000000) + " G";
										if(_temp > _temp_div_abcdef)
										{
											_worker_slot_label.text = (_temp / _temp_div_abcdef) + "."+ ((_temp % _temp_div_abcdef) / 1000000000000000) + " H";
											if(_temp > _temp_div_abcdefg)
											{
												_worker_slot_label.text = (_temp / _temp_div_abcdefg) + "."+ ((_temp % _temp_div_abcdefg) / 100000000000000000) + " I";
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
	/// Uses the same stepped formatting as ChangeNumToStringPrice, applied to each slot's current
	/// attack.
	/// </summary>
	public void ChangeNumToStringCurrentAtk() {
		for(int i = 0; i < WorkerItemBase.Instance._label_tap_item_name.Length; i++) {
			long _temp = _item_current_atk[ i ];
			UILabel	_worker_slot_label = WorkerItemBase.Instance._label_tap_item_current_atk[ i ];
			long _unit = 100, _temp_unit = _unit;
			long _temp_div_021 = _unit * _unit;
			long _temp_div_a = _temp_div_021 * _unit;
			long _temp_div_ab = _temp_div_a * _unit;
			long _temp_div_abc = _temp_div_ab * _unit;
			long _temp_div_abcd = _temp_div_abc * _unit;
			long _temp_div_abcde = _temp_div_abcd * _unit;
			long _temp_div_abcdef = _temp_div_abcde * _unit;
			long _temp_div_abcdefg = _temp_div_abcdef * _unit;

			_worker_slot_label.text = _temp.ToString();
			if(_temp > _temp_unit)
			{
				_worker_slot_label.text = (_temp / _temp_unit) + "."+ ((_temp % _temp_unit) / 10) + " A";
				if(_temp > _temp_div_021)
				{
					_worker_slot_label.text = (_temp / _temp_div_021) + "."+ ((_temp % _temp_div_021) / 1000) + " B";
					if(_temp > _temp_div_a)
					{
						_worker_slot_label.text = (_temp / _temp_div_a) + "."+ ((_temp % _temp_div_a) / 100000) + " C";
						if(_temp > _temp_div_ab)
						{
							_worker_slot_label.text = (_temp / _temp_div_ab) + "."+ ((_temp % _temp_div_ab) / 10000000) + " D";
							if(_temp > _temp_div_abc)
							{
								_worker_slot_label.text = (_temp / _temp_div_abc) + "."+ ((_temp % _temp_div_abc) / 1000000000) + " E";
								if(_temp > _temp_div_abcd)
								{
									_worker_slot_label.text = (_temp / _temp_div_abcd) + "."+ ((_temp % _temp_div_abcd) / 100000000000) + " F";
									if(_temp > _temp_div_abcde)
									{
										_worker_slot_label.text = (_temp / _temp_div_abcde) + "."+ ((_temp % _temp_div_abcde) / 10000000000000) + " G";
										if(_temp > _temp_div_abcdef)
										{
											_worker_slot_label.text = (_temp / _temp_div_abcdef) + "."+ ((_temp % _temp_div_abcdef) / 1000000000000000) + " H";
											if(_temp > _temp_div_abcdefg)
											{
												_worker_slot_label.text = (_temp / _temp_div_abcdefg) + "."+ ((_temp % _temp_div_abcdefg) / 100000000000000000) + " I";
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
	/// Shows the table's per-level attack for each slot rather than the current total, with a
	/// leading "+" and a trailing " ATK". For example, 150 becomes "+1.5 A ATK".
	/// </summary>
	public void ChangeNumToStringAtk() {
		for(int i = 0; i < WorkerItemBase.Instance._label_tap_item_name.Length; i++) {
			long _temp = SlXmlMgr.Instance.GetLong("WorkerItem","Atk", 10000 + i);
			UILabel	_worker_slot_label = WorkerItemBase.Instance._label_tap_item_atk[ i ];
			long _unit = 100, _temp_unit = _unit;
			long _temp_div_021 = _unit * _unit;
			long _temp_div_a = _temp_div_021 * _unit;
			long _temp_div_ab = _temp_div_a * _unit;
			long _temp_div_abc = _temp_div_ab * _unit;
			long _temp_div_abcd = _temp_div_abc * _unit;
			long _temp_div_abcde = _temp_div_abcd * _unit;
			long _temp_div_abcdef = _temp_div_abcde * _unit;
			long _temp_div_abcdefg = _temp_div_abcdef * _unit;

			_worker_slot_label.text = "+" + _temp.ToString() + " ATK";
			if(_temp > _temp_unit) {
				_worker_slot_label.text = "+" + (_temp / _temp_unit) + "."+ ((_temp % _temp_unit) / 10) + " A ATK";
				if(_temp > _temp_div_021) {
					_worker_slot_label.text = "+" + (_temp / _temp_div_021) + "."+ ((_temp % _temp_div_021) / 1000) + " B ATK";
					if(_temp > _temp_div_a) {
						_worker_slot_label.text = "+" + (_temp / _temp_div_a) + "."+ ((_temp % _temp_div_a) / 100000) + " C ATK";
						if(_temp > _temp_div_ab) {
							_worker_slot_label.text = "+" + (_temp / _temp_div_ab) + "."+ ((_temp % _temp_div_ab) / 10000000) + " D ATK";
							if(_temp > _temp_div_abc) {
								_worker_slot_label.text = "+" + (_temp / _temp_div_abc) + "."+ ((_temp % _temp_div_abc) / 1000000000) + " E ATK";
								if(_temp > _temp_div_abcd) {
									_worker_slot_label.text = "+" + (_temp / _temp_div_abcd) + "."+ ((_temp % _temp_div_abcd) / 100000000000) + " F ATK";
									if(_temp > _temp_div_abcde) {
										_worker_slot_label.text = "+" + (_temp / _temp_div_abcde) + "."+ ((_temp % _temp_div_abcde) / 10000000000000) + " G ATK";
										if(_temp > _temp_div_abcdef) {
											_worker_slot_label.text = "+" + (_temp / _temp_div_abcdef) + "."+ ((_temp % _temp_div_abcdef) / 1000000000000000) + " H ATK";
											if(_temp > _temp_div_abcdefg) {
												_worker_slot_label.text = "+" + (_temp / _temp_div_abcdefg) + "."+ ((_temp % _temp_div_abcdefg) / 100000000000000000) + " I ATK";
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
