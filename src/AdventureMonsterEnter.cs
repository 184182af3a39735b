using UnityEngine;

/// <summary>
/// Brings each dungeon monster on and holds the hunt's floor, hp and time. The kill code in
/// AdventureMonsterTap advances _floor and calls MonsterMeet for the next monster.
/// </summary>
public class AdventureMonsterEnter : MonoBehaviour {

	private static AdventureMonsterEnter _instance;
	public static AdventureMonsterEnter Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(AdventureMonsterEnter)) as AdventureMonsterEnter;
			}
			return _instance;
		}
	}

	public long _monster_hp;
	// Set back to 1 by AdventureDungeonEnter.ExitAdventure.
	public int _floor = 1;
	public int _best_floor;
	// 0 none; 1 golden slime, 2 death pumpkin, 3 fire spirit, 4 dark elf, 5 goblin, 6 devil santa.
	public int _boss_worker;
	public float _hunt_time;
	public float _hunt_time_target;
	public MonsterUI _currMonster;

	/// <summary>
	/// Spawns the monster of the current _back_state and _floor under the monster parent, at full
	/// hp and with a full hunt timer. AdventureBase._state is left as it is.
	/// </summary>
	public void MonsterMeet()
	{
		int _back_state = AdventureBase.Instance._back_state;

		// A special monster turns up by a 5% chance, only in the dungeons whose kill code rewards
		// it. Its hp is the floor's hp, as MonsterHpSlider divides by.
		_boss_worker = 0;
		if(Random.Range(0,100) < 5)
		{
			if(_back_state == 10 || _back_state == 11)
				_boss_worker = 1;
			else if(_back_state == 12 || _back_state == 13)
				_boss_worker = 2;
			else if(_back_state == 21)
				_boss_worker = 3;
			else if(_back_state == 22)
				_boss_worker = 4;
			else if(_back_state == 23)
				_boss_worker = 5;
			else if(_back_state == 600)
				_boss_worker = 6;
		}

		GameObject _prefab = AdventureDungeonEnter.Instance._obj_monster_ui;
		if(_boss_worker != 0)
		{
			_prefab = AdventureDungeonEnter.Instance._obj_monster_Boss_ui;
		}
		// The prefab's scale is kept across the reparenting, as with the other clones.
		GameObject _obj = Instantiate(_prefab) as GameObject;
		Vector3 _vec = _obj.transform.localScale;
		_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
		_obj.transform.localPosition = new Vector3(0,0,0);
		_obj.transform.localScale = _vec;
		_currMonster = _obj.GetComponent<MonsterUI>();

		// Full hp, from the same rows and formulas that MonsterHpSlider divides by, so the bar
		// starts full.
		if(_back_state == 1)
		{
			_monster_hp = SlXmlMgr.Instance.GetLong("InfinitySoul","Hp",9999+_floor);
		}
		else if(_back_state >= 10 && _back_state <= 25)
		{
			// Dungeon 10+n owns rows 9999+1000*n+floor.
			_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",9999+1000*(_back_state-10)+_floor);
		}
		else if(_back_state == 100)
		{
			_monster_hp = MC2UserInfo.Instance._tap_get_dirt*3200+524569354;
			if(_monster_hp>9000000000000000000)
				_monster_hp = 9000000000000000000;
		}
		else if(_back_state == 101)
		{
			_monster_hp = MC2UserInfo.Instance._tap_get_dirt*3500+1224569354;
			if(_monster_hp>9000000000000000000)
				_monster_hp = 9000000000000000000;
		}
		else if(_back_state == 600)
		{
			_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",99999+_floor);
		}

		// The same hunt time as ContinueStage gives, plus the sixth cube's bonus.
		if(_back_state < 100)
		{
			_hunt_time_target = SlXmlMgr.Instance.GetLong("MonsterHpBase","HuntTime",10000) + CubeAddState.Instance._cube_state_hunt_time;
		}
		else
		{
			_hunt_time_target = 180 + CubeAddState.Instance._cube_state_hunt_time;
		}
		_hunt_time = _hunt_time_target;

		// The monster's name: the special worker's name, the hardcore monster's name, or else the
		// dungeon title that EnterEffect wrote.
		if(_boss_worker != 0)
		{
			_currMonster._label_monster_name.text = SlXmlMgr.Instance.GetText("WorkerItem","Name",10007+_boss_worker);
		}
		else if(_back_state == 100 || _back_state == 101)
		{
			_currMonster._label_monster_name.text = SlXmlMgr.Instance.GetText("adventureHDMonster","Name",9900+_back_state);
		}
		else
		{
			_currMonster._label_monster_name.text = AdventureDungeonEnter.Instance._title.text;
		}
		_currMonster._label_floor.text = _floor.ToString();
		_currMonster._label_hunt_time.text = _hunt_time.ToString("N2");
		_currMonster._slider_monster_hp.value = 1f;
		_currMonster._slider_hunt_time.value = 1f;
		ChangeNumToStringMonsterHp();

		// The special monster's marks (its worker's icon and name) are cloned under the monster
		// parent too, so the kill code's clearing of that parent takes them away with it.
		if(_boss_worker != 0)
		{
			AdventureDungeonEnter.Instance._sprite_boss_sprite.spriteName = SlXmlMgr.Instance.GetString("WorkerItem","Sprite",10007+_boss_worker);
			AdventureDungeonEnter.Instance._label_boss_ment.text = SlXmlMgr.Instance.GetText("WorkerItem","Name",10007+_boss_worker);

			GameObject _obj_time = Instantiate(AdventureDungeonEnter.Instance._obj_monster_Boss_time) as GameObject;
			Vector3 _vec_time = _obj_time.transform.localScale;
			_obj_time.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			_obj_time.transform.localPosition = new Vector3(0,0,0);
			_obj_time.transform.localScale = _vec_time;

			GameObject _obj_ment = Instantiate(AdventureDungeonEnter.Instance._obj_monster_Boss_ment) as GameObject;
			Vector3 _vec_ment = _obj_ment.transform.localScale;
			_obj_ment.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			_obj_ment.transform.localPosition = new Vector3(0,0,0);
			_obj_ment.transform.localScale = _vec_ment;
		}

		// The infinity dungeon keeps the best floor reached; the achievement and the artifact
		// check it here.
		if(_back_state == 1)
		{
			if(_best_floor < _floor)
			{
				_best_floor = _floor;
			}
			AchieveAction.Instance.InfinityDungeon();
			ArtifactGet.Instance.GetAritifact01();
		}
	}

	/// <summary>
	/// Shows _monster_hp on the current monster's hp label, in the same A, B, C ... steps as the
	/// other ChangeNumToString methods.
	/// </summary>
	public void ChangeNumToStringMonsterHp()
	{
		long temp_num = _monster_hp ;
		UILabel temp_label = _currMonster._label_monster_hp ;

		long hundred = 100 ;
		long thousand = 100 ;
		long million = thousand * hundred ;
		long billion = million * hundred  ;
		long trillion = billion * hundred ;
		long qudrillion = trillion * hundred ;
		long quintillion = qudrillion * hundred ;
		long sextillion = quintillion * hundred ;
		long septillion = sextillion * hundred ;

		temp_label.text = temp_num+"" ;

		if (temp_num > thousand)
		{
			temp_label.text = (temp_num/thousand) + "." + ((temp_num % thousand) / 10) + " A" ;
			if (temp_num > million)
			{
				temp_label.text = (temp_num/million) + "." + ((temp_num % million) / 1000) + " B" ;
				if (temp_num > billion)
				{
					temp_label.text = (temp_num/billion) + "." + ((temp_num % billion) / 100000) + " C" ;
					if (temp_num > trillion)
					{
						temp_label.text = (temp_num/trillion) + "." + ((temp_num % trillion) / 10000000) + " D" ;
						if (temp_num > qudrillion)
						{
							temp_label.text = (temp_num/qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E"  ;
							if (temp_num > quintillion)
							{
								temp_label.text = (temp_num/quintillion) + "." + ((temp_num % quintillion) / 100000000000)+ " F" ;
								if (temp_num > sextillion)
								{
									temp_label.text = (temp_num/sextillion) + "." + ((temp_num % sextillion) / 10000000000000)+ " G"  ;
									if (temp_num > septillion)
									{
										temp_label.text = (temp_num/septillion) + "." + ((temp_num % septillion) / 1000000000000000)+ " H"  ;
										if (temp_num > (septillion*hundred))
										{
											temp_label.text = (temp_num/(septillion*hundred)) + "." + ((temp_num % (septillion*hundred)) / 100000000000000000)+ " I"  ;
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
