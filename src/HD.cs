/*
 * Runs timed attacks for two adventure backdrops, chosen by AdventureBase._back_state being 100 or
 * 101, and only while AdventureBase._state is 1. A countdown falls by the frame time, and when it
 * reaches zero, one roll from 0 to 10000 picks one of five outcomes. Each outcome sets a message
 * label, spawns a popup under the dungeon's monster parent that is destroyed after 2 seconds, and
 * restarts the countdown. Some outcomes also take time from AdventureMonsterEnter._hunt_time or
 * add to its _monster_hp. Backdrop 101 uses varied countdowns and can also spawn a shield.
 */
using UnityEngine;

public class HD : MonoBehaviour {
	
	private static HD _instance;
	
	public static HD Instance
	{
	    get
	    {
	      if (_instance == null)
	      {
	              _instance = FindObjectOfType(typeof(HD)) as HD;
	      }
	      return _instance;
	    }
	}

	public GameObject _hd01_pop;
	public UILabel _label_hd01_ment;
	public UILabel _label_hd01_dmg;
	
	public GameObject _hd02_pop;
	public GameObject _hd02_shield;
	public UILabel _label_hd02_ment;
	public UILabel _label_hd02_dmg;
	
	/// <summary>
	/// This is the countdown restart value chosen by the last outcome. Because _atk_time defaults
	/// to 10, the first attack comes after 10 seconds of the active state.
	/// </summary>
	public float _atk_time_target;
	public float _atk_time = 10f;
	// Use this for initialization
	void Start () 
	{
		
	}

	void Update () 
	{
		if(AdventureBase.Instance._back_state == 100)
		{
			if(AdventureBase.Instance._state == 1)
			{
				// The countdown only runs while the state is 1, so time spent in other states does
				// not bring an attack closer.
				_atk_time -= Time.deltaTime;
				
				if(_atk_time <= 0)
				{
					// The integer Range excludes 10001, giving 0–10000. The bands below cover
					// 1801, 3200, 2500, 2000 and 500 values, roughly 18%, 32%, 25%, 20% and 5%.
					int _rand = Random.Range( 0, 10001);
					
					if(_rand >= 0 && _rand < 1801)
					{
						// The text row is 9900 plus the backdrop, which gives 10000 in this block
						// and 10001 in the second block.
						_label_hd01_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment01", 9900+AdventureBase.Instance._back_state);
						_label_hd01_dmg.text = " ... ";
						
						GameObject _obj = Instantiate( _hd01_pop) as GameObject;
						// The scale is saved before reparenting and restored after, because
						// setting transform.parent preserves the world scale. Each popup sits 315
						// units above the parent's origin.
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						// Every outcome for this backdrop resets the countdown to 10, so attacks
						// come about every 10 seconds.
						_atk_time_target = 10;
						_atk_time = _atk_time_target;
					}
					
					else if(_rand >= 1801 && _rand < 5001)
					{
						_label_hd01_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment02", 9900+AdventureBase.Instance._back_state);
						_label_hd01_dmg.text = SlXmlMgr.Instance.GetUIText(15024) + " 5" + SlXmlMgr.Instance.GetUIText(15025);
						
						GameObject _obj = Instantiate( _hd01_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 10;
						_atk_time = _atk_time_target;
						
						// Outcomes two to four take 5, 9 and 15 from the hunt timer, matching the
						// number written into the damage label.
						AdventureMonsterEnter.Instance._hunt_time -= 5;
					}
					
					else if(_rand >= 5001 && _rand < 7501)
					{
						_label_hd01_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment03", 9900+AdventureBase.Instance._back_state);
						_label_hd01_dmg.text = SlXmlMgr.Instance.GetUIText(15024) + " 9" + SlXmlMgr.Instance.GetUIText(15025);
							
						GameObject _obj = Instantiate( _hd01_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 10;
						_atk_time = _atk_time_target;
						
						AdventureMonsterEnter.Instance._hunt_time -= 9;
					}
					
					else if(_rand >= 7501 && _rand < 9501)
					{
						_label_hd01_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment04", 9900+AdventureBase.Instance._back_state);
						_label_hd01_dmg.text = SlXmlMgr.Instance.GetUIText(15024) + " 15" + SlXmlMgr.Instance.GetUIText(15025);
							
						GameObject _obj = Instantiate( _hd01_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 10;
						_atk_time = _atk_time_target;
						
						AdventureMonsterEnter.Instance._hunt_time -= 15;
					}
					
					else if(_rand >= 9501 && _rand < 10001)
					{
						_label_hd01_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment05", 9900+AdventureBase.Instance._back_state);
						_label_hd01_dmg.text =  SlXmlMgr.Instance.GetText("adventureHDMonster", "Name", 10000) + " " + SlXmlMgr.Instance.GetUIText(40000);
							
						GameObject _obj = Instantiate( _hd01_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 10;
						_atk_time = _atk_time_target;
						
						// Instead of touching the timer, the rarest outcome adds 100 times the
						// player's _tap_get_dirt to the monster's health.
						AdventureMonsterEnter.Instance._monster_hp += MC2UserInfo.Instance._tap_get_dirt * 100;
					}
				}
			}
		}
		// This block repeats the same pattern for backdrop 101, using the _hd02 popup and labels.
		if(AdventureBase.Instance._back_state == 101)
		{
			if(AdventureBase.Instance._state == 1)
			{
				_atk_time -= Time.deltaTime;
				
				if(_atk_time <= 0)
				{
					// The bands for this backdrop cover 1501, 3500, 2500, 2000 and 500 values,
					// about 15%, 35%, 25%, 20% and 5%.
					int _rand = Random.Range( 0, 10001);
					
					if(_rand >= 0 && _rand < 1501)
					{
						_label_hd02_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment01", 9900+AdventureBase.Instance._back_state);
						_label_hd02_dmg.text = " ... ";
						
						GameObject _obj = Instantiate( _hd02_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						// Here the countdown varies by outcome: 5 after the first message, 7 after
						// the two timed hits, 11 after the shield and 10 after the heal.
						_atk_time_target = 5;
						_atk_time = _atk_time_target;
					}
					
					else if(_rand >= 1501 && _rand < 5001)
					{
						_label_hd02_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment02", 9900+AdventureBase.Instance._back_state);
						_label_hd02_dmg.text = SlXmlMgr.Instance.GetUIText(15024) + " 7" + SlXmlMgr.Instance.GetUIText(15025);
						
						GameObject _obj = Instantiate( _hd02_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 7;
						_atk_time = _atk_time_target;
						
						AdventureMonsterEnter.Instance._hunt_time -= 5;
					}
					
					else if(_rand >= 5001 && _rand < 7501)
					{
						_label_hd02_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment03", 9900+AdventureBase.Instance._back_state);
						_label_hd02_dmg.text = "...";
							
						GameObject _obj = Instantiate( _hd02_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						// The shield spawns at the parent's origin and lasts 10 seconds, which
						// ends a second before the 11 second countdown set below allows the next
						// roll.
						GameObject _Sheild_obj = Instantiate( _hd02_shield) as GameObject;
						Vector3 _Sheild_vec = _Sheild_obj.transform.localScale;
						_Sheild_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_Sheild_obj.transform.localPosition = new Vector3(0f,0f,0f);
						_Sheild_obj.transform.localScale = _Sheild_vec;
						Destroy(_Sheild_obj,10);
						
						_atk_time_target = 11;
						_atk_time = _atk_time_target;
						
						// This outcome still takes 9 from the hunt timer, even though its damage
						// label only shows "...".
						AdventureMonsterEnter.Instance._hunt_time -= 9;
					}
					
					else if(_rand >= 7501 && _rand < 9501)
					{
						_label_hd02_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment04", 9900+AdventureBase.Instance._back_state);
						_label_hd02_dmg.text = SlXmlMgr.Instance.GetUIText(15024) + " 17" + SlXmlMgr.Instance.GetUIText(15025);
							
						GameObject _obj = Instantiate( _hd02_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 7;
						_atk_time = _atk_time_target;
						
						AdventureMonsterEnter.Instance._hunt_time -= 15;
					}
					
					else if(_rand >= 9501 && _rand < 10001)
					{
						_label_hd02_ment.text = SlXmlMgr.Instance.GetText("adventureHDMonster", "Ment05", 9900+AdventureBase.Instance._back_state);
						_label_hd02_dmg.text =  SlXmlMgr.Instance.GetText("adventureHDMonster", "Name", 10001) + " " + SlXmlMgr.Instance.GetUIText(40000);
							
						GameObject _obj = Instantiate( _hd02_pop) as GameObject;
						Vector3 _vec = _obj.transform.localScale;
						_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
						_obj.transform.localPosition = new Vector3(0,315,0);
						_obj.transform.localScale = _vec;
						Destroy(_obj,2);
						
						_atk_time_target = 10;
						_atk_time = _atk_time_target;
						
						// The heal here is 150 times _tap_get_dirt, compared with 100 for backdrop
						// 100.
						AdventureMonsterEnter.Instance._monster_hp += MC2UserInfo.Instance._tap_get_dirt * 150;
					}
				}
			}
		}
	}
}
