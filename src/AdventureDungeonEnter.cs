/*
 * Drives a Unity scene object that moves the player into and out of dungeon runs by setting shared
 * state on the AdventureBase, AdventureSword, AdventureMonsterEnter and GameRecord singletons. An
 * entry method first checks and spends sword keys. It then sets AdventureBase._back_state, which
 * the title, background and gate-display methods later read to choose what to show. After that it
 * plays an effect and schedules the UI swaps and the switch of AdventureBase._state to 1 with
 * delayed Invoke calls. ExitAdventure reverses this: it cancels a still-pending state switch,
 * resets the shared state and floor, and clears the spawned monsters. ContinueStage spends
 * diamonds to resume a failed hunt, and GateOpenState mirrors the best reached gate onto the lock
 * and unlock icons.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class AdventureDungeonEnter : MonoBehaviour {



	/// <summary>
	/// Cached singleton reference, filled lazily by Instance on first access.
	/// </summary>
	private static AdventureDungeonEnter _instance;
	/// <summary>
	/// Returns the cached instance, and searches the scene once with FindObjectOfType when the
	/// cache is null. If no AdventureDungeonEnter exists in the scene, it returns null and will
	/// search again on the next access.
	/// </summary>
	public static AdventureDungeonEnter Instance
	{
		get
		{
			if (_instance == null) 
			{
				// FindObjectOfType returns the first active match only, so the scene should hold
				// one AdventureDungeonEnter; with several, the one picked here is used by every
				// caller.
				_instance = GameObject.FindObjectOfType(typeof(AdventureDungeonEnter)) as AdventureDungeonEnter;
			}
			return _instance;
		}
	}	

	/// <summary>
	/// Parent transform of the spawned monsters; ExitAdventure destroys every child under it when a
	/// run ends.
	/// </summary>
	public GameObject _obj_monster_Parent;
	public GameObject _obj_monster_ui;
	public GameObject _obj_monster_Boss_ui;
	public GameObject _obj_monster_Boss_time;
	public GameObject _obj_monster_Boss_ment;
	public UILabel _label_boss_ment;
	public UISprite _sprite_boss_sprite;
	public GameObject _get_soul_parent;
	public GameObject _get_soul;
	public GameObject _get_soul_ment;
	public GameObject _kill_effect;
	public UILabel _label_get_soul_ment;
	/// <summary>
	/// Prefab cloned by EnterEffect on every entry; each clone destroys itself 5.5 seconds later.
	/// </summary>
	public GameObject _obj_enter_effect;
	public GameObject _obj_exit_effect;
	/// <summary>
	/// UI parent that both the enter and exit effect clones are attached to, centred at its local
	/// origin.
	/// </summary>
	public GameObject _obj_parent;
	/// <summary>
	/// Dungeon title label; EnterEffect writes a localized string into it, chosen from _back_state.
	/// </summary>
	public UILabel _title;
	public UILabel _continue_need_dia;
	public GameObject _obj_unactive_continue_btn;
	public GameObject _result_pop;
	public GameObject _result_Btn;
	public UILabel _reward_count;
	
	/// <summary>
	/// Syncs the gate lock icons with the stored best gate as soon as the component starts, before
	/// any dungeon has been entered.
	/// </summary>
	void Start () {
		GateOpenState();
	}
	
	void Update () {
	
	}

	
	//기본Dungeon
	public void InfinityDungeonEnter()
	{
		// With fewer than 3 keys, a one-button popup shows UI text 20028. This check does not
		// return, so the cap check and the guarded entry block below still run.
		if(AdventureSword.Instance._have_sword < 3)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText (20028);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		// Runs while the key count is at or above its maximum, and before the keys are spent, so
		// AfterUseKey sees the count as it was before this entry.
		if(AdventureSword.Instance._have_sword_Max <= AdventureSword.Instance._have_sword)
		{
			AdventureSword.Instance.AfterUseKey();
		}
		// The run starts only when at least 3 keys remain at this point; otherwise nothing below
		// happens and no state changes.
		if(AdventureSword.Instance._have_sword >= 3)
		{
			// _back_state must be set before EnterEffect and the delayed ChangeBack, because both
			// read it; here 1 picks title 15100 and a random background.
			AdventureBase.Instance._back_state = 1 ;
			AdventureSword.Instance._have_sword -= 3 ; 
			GameRecord.Instance._spend_key += 3 ;
			
			PopupMenuManager.Instance.AllMenuClose();
			EnterEffect();
			// Invoke looks up these methods by string name, so renaming any of them breaks the
			// entry sequence without a compile error. The three UI swaps fire together after 1
			// second.
			Invoke("ChangeBack",1f);
			Invoke ("ChangeBtn0to1",1f);
			Invoke("ChangeTapBtn0",1f);
			// The switch to AdventureBase._state = 1 is delayed 3 seconds, after the entry effect
			// has played; ExitAdventure cancels it if the player leaves first.
			Invoke ("DungeonState",3f);
			
			AdventureMonsterEnter.Instance.MonsterMeet();
			
			GameManager.Instance.FrontReloaded();
		}
	}

	/// <summary>
	/// Enters the dungeon identified by _num at a cost of 3 keys, using the same checks and
	/// schedule as InfinityDungeonEnter. The screen refresh at the end comes only from the
	/// FrontReloaded call inside EnterEffect.
	/// </summary>
	public void HardCoreEnter(int _num)
	{
		if(AdventureSword.Instance._have_sword < 3)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText (20028);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		if(AdventureSword.Instance._have_sword_Max <= AdventureSword.Instance._have_sword)
		{
			AdventureSword.Instance.AfterUseKey();
		}
		if(AdventureSword.Instance._have_sword >= 3)
		{
			AdventureBase.Instance._back_state = 1 ;
			// _back_state ends as _num; this decides the title text in EnterEffect and the
			// background in ChangeBack, for example 12 gives title 15108 and background index 4.
			AdventureBase.Instance._back_state = _num ;
			AdventureSword.Instance._have_sword -= 3 ; 
			GameRecord.Instance._spend_key += 3 ;
			
			PopupMenuManager.Instance.AllMenuClose();
			EnterEffect();
			Invoke("ChangeBack",1f);
			Invoke ("ChangeBtn0to1",1f);
			Invoke("ChangeTapBtn0",1f);
			Invoke ("DungeonState",3f);
			
			AdventureMonsterEnter.Instance.MonsterMeet();

		}
	}
	
	//일반 던전
	public void NormalDungeonEnter(int _num)
	{
		// Enters dungeon _num at a cost of one key. The insufficient-key popup and the cap check
		// follow the same order as the 3-key entries, but with a threshold of 1.
		if(AdventureSword.Instance._have_sword < 1)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText (20028);
			PopupPublicMsg.Instance.OnOneBtnPop();
		} 
		if(AdventureSword.Instance._have_sword_Max <= AdventureSword.Instance._have_sword)
		{
			AdventureSword.Instance.AfterUseKey();
		}

		if(AdventureSword.Instance._have_sword >= 1)
		{
			AdventureBase.Instance._back_state = _num ;
			// Spends exactly one key and adds one to the _spend_key record, so GameRecord stays in
			// step with the keys taken from AdventureSword.
			AdventureSword.Instance._have_sword-- ; 
			GameRecord.Instance._spend_key++ ;
			
			PopupMenuManager.Instance.AllMenuClose();
			EnterEffect();
			Invoke("ChangeBack",1f);
			Invoke ("ChangeBtn0to1",1f);
			Invoke("ChangeTapBtn0",1f);
			Invoke ("DungeonState",3f);
			
			AdventureMonsterEnter.Instance.MonsterMeet();
		}
	}

	//입장 이펙트
	public void EnterEffect()
	{
		// Picks the title from _back_state: 1 gives 15100; 10 and 11 give 15102 and 15104; from 12
		// up to 25 it is 15108 plus 2 per step (for example 14 gives 15112); 100 to 102 and 600
		// use their own ids. Any other value leaves the previous title text in place.
		if(AdventureBase.Instance._back_state == 1)
		{
				//기본던전
				_title.text = SlXmlMgr.Instance.GetUIText(15100);
		}
		else if(AdventureBase.Instance._back_state == 10)
		{
			//영혼의계곡
			_title.text = SlXmlMgr.Instance.GetUIText(15102);
		}
		else if(AdventureBase.Instance._back_state == 11)
		{
			//리펠트
			_title.text = SlXmlMgr.Instance.GetUIText(15104);
		}
		else if(AdventureBase.Instance._back_state == 12)
		{
			//핑크츄츄
			_title.text = SlXmlMgr.Instance.GetUIText(15108);
		}
		else if(AdventureBase.Instance._back_state == 13)
		{
			//유령선
			_title.text = SlXmlMgr.Instance.GetUIText(15110);
		}
		else if(AdventureBase.Instance._back_state == 14)
		{
			//영혼의 제식장
			_title.text = SlXmlMgr.Instance.GetUIText(15112);
		}
		else if(AdventureBase.Instance._back_state == 15)
		{
			//리펠트2
			_title.text = SlXmlMgr.Instance.GetUIText(15114);
		}
		else if(AdventureBase.Instance._back_state == 16)
		{
			//핑크추추2
			_title.text = SlXmlMgr.Instance.GetUIText(15116);
		}
		else if(AdventureBase.Instance._back_state == 17)
		{
			//유령선2
			_title.text = SlXmlMgr.Instance.GetUIText(15118);
		}
		else if(AdventureBase.Instance._back_state == 18)
		{
			//알파
			_title.text = SlXmlMgr.Instance.GetUIText(15120);
		}
		else if(AdventureBase.Instance._back_state == 19)
		{
			//오메가
			_title.text = SlXmlMgr.Instance.GetUIText(15122);
		}
		else if(AdventureBase.Instance._back_state == 20)
		{
			//소울제로
			_title.text = SlXmlMgr.Instance.GetUIText(15124);
		}
		else if(AdventureBase.Instance._back_state == 21)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15126);
		}
		else if(AdventureBase.Instance._back_state == 22)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15128);
		}
		else if(AdventureBase.Instance._back_state == 23)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15130);
		}
		else if(AdventureBase.Instance._back_state == 24)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15132);
		}
		else if(AdventureBase.Instance._back_state == 25)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15134);
		}
		else if(AdventureBase.Instance._back_state == 600)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15700);
		}
		else if(AdventureBase.Instance._back_state == 100)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15600);
		}
		else if(AdventureBase.Instance._back_state == 101)
		{
			_title.text = SlXmlMgr.Instance.GetUIText(15602);
		}
		else if(AdventureBase.Instance._back_state == 102)
		{
			//unHit
			_title.text = SlXmlMgr.Instance.GetUIText(15603);
		}
		
		// Spawns a fresh enter effect on every call. Repeated entries within 5.5 seconds therefore
		// leave overlapping clones until each one is destroyed.
		GameObject _effect = Instantiate(_obj_enter_effect) as GameObject;
		Vector3 _dest2 = _effect.gameObject.transform.localScale;
		_effect.gameObject.transform.parent = _obj_parent.transform;
		_effect.gameObject.transform.localPosition = new Vector3 (0, 0, 0);
		_effect.gameObject.transform.localScale = _dest2;
		// Destroys the clone after 5.5 seconds, so callers never need to clean it up.
		Destroy(_effect,5.5f);
		
		GameManager.Instance.FrontReloaded();
		
	}
	//배경바꾸기

	public void ChangeBack()
	{
		// Turns every background off first, so at most one is active afterwards; a _back_state
		// with no matching branch below leaves all of them hidden.
		for(int i=0; i<AdventureBase.Instance._obj_back_ground.Length; i++)
		{
			AdventureBase.Instance._obj_back_ground[i].gameObject.SetActive(false);
		}
		if(AdventureBase.Instance._back_state == 1)
		{
			// Random.Range with int arguments excludes the upper bound, so the index is 0 to 5;
			// this needs at least six background entries.
			int _num = Random.Range(0,6);
			AdventureBase.Instance._obj_back_ground[_num].gameObject.SetActive(true);
		}
		
		// States 10 to 25 cycle through indices 2, 3, 4, 5 in order, that is 2 + (state - 10) % 4.
		// For example, 19 gives (9 % 4) = 1, so index 3.
		if(AdventureBase.Instance._back_state == 10)
		{
			AdventureBase.Instance._obj_back_ground[2].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 11)
		{
			AdventureBase.Instance._obj_back_ground[3].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 12)
		{
			AdventureBase.Instance._obj_back_ground[4].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 13)
		{
			AdventureBase.Instance._obj_back_ground[5].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 14)
		{
			AdventureBase.Instance._obj_back_ground[2].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 15)
		{
			AdventureBase.Instance._obj_back_ground[3].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 16)
		{
			AdventureBase.Instance._obj_back_ground[4].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 17)
		{
			AdventureBase.Instance._obj_back_ground[5].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 18)
		{
			AdventureBase.Instance._obj_back_ground[2].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 19)
		{
			AdventureBase.Instance._obj_back_ground[3].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 20)
		{
			AdventureBase.Instance._obj_back_ground[4].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 21)
		{
			AdventureBase.Instance._obj_back_ground[5].gameObject.SetActive(true);
		}

		if(AdventureBase.Instance._back_state == 22)
		{
			AdventureBase.Instance._obj_back_ground[2].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 23)
		{
			AdventureBase.Instance._obj_back_ground[3].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 24)
		{
			AdventureBase.Instance._obj_back_ground[4].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 25)
		{
			AdventureBase.Instance._obj_back_ground[5].gameObject.SetActive(true);
		}
		// States 100, 101 and 102 pick a random background from 0 to 5, the same pool as state 1.
		if(AdventureBase.Instance._back_state == 100)
		{
			int _num = Random.Range(0,6);
			AdventureBase.Instance._obj_back_ground[_num].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 101)
		{
			int _num = Random.Range(0,6);
			AdventureBase.Instance._obj_back_ground[_num].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._back_state == 102)
		{
			int _num = Random.Range(0,6);
			AdventureBase.Instance._obj_back_ground[_num].gameObject.SetActive(true);
		} 
		// State 600 always shows background index 4.
		if(AdventureBase.Instance._back_state == 600)
		{
			AdventureBase.Instance._obj_back_ground[4].gameObject.SetActive(true);
		}

		GameManager.Instance.FrontReloaded();
	}
	

	/// <summary>
	/// Marks the run as active by setting AdventureBase._state to 1. It is called only through the
	/// delayed Invoke, 3 seconds after entry, or cancelled by ExitAdventure.
	/// </summary>
	public void DungeonState()
	{
		AdventureBase.Instance._state = 1;
		GameManager.Instance.FrontReloaded();
	}

	/// <summary>
	/// Swaps the pair of adventure buttons; entry uses this direction after 1 second, and exit uses
	/// ChangeBtn1to0 to restore it.
	/// </summary>
	public void ChangeBtn0to1()
	{
		AdventureBase.Instance._obj_adventure_btn[0].gameObject.SetActive(false);
		AdventureBase.Instance._obj_adventure_btn[1].gameObject.SetActive(true);	
	}
	public void ChangeBtn1to0()
	{
		AdventureBase.Instance._obj_adventure_btn[0].gameObject.SetActive(true);
		AdventureBase.Instance._obj_adventure_btn[1].gameObject.SetActive(false);	
	}
	/// <summary>
	/// Same two-state swap for the tab buttons; each direction turns off one element and turns on
	/// the other, so exactly one of the pair is visible.
	/// </summary>
	public void ChangeTapBtn0()
	{
		AdventureBase.Instance._obj_btn[0].gameObject.SetActive(false);
		AdventureBase.Instance._obj_btn[1].gameObject.SetActive(true);	
	}
	public void ChangeTapBtn1()
	{
		AdventureBase.Instance._obj_btn[0].gameObject.SetActive(true);
		AdventureBase.Instance._obj_btn[1].gameObject.SetActive(false);	
	}
	
	//탈출하기
	public void WantExitAdventure()
	{
		
		// Only opens the exit confirmation popup; ending the run is left to ExitAdventure.
		PopupPublicMsg.Instance. OnDungeonExitPop();
	}
	
	/// <summary>
	/// Ends the current run: it plays the exit effect, schedules the UI restore, clears the dungeon
	/// state and spawned monsters, and refreshes the gate icons.
	/// </summary>
	public void ExitAdventure()
	{
		//탈출 효과
		ExitEffect();
		// If the player leaves within 3 seconds of entering, the pending DungeonState call would
		// otherwise set _state back to 1 after the reset below.
		CancelInvoke("DungeonState");
		Invoke("ExitChangeBack",1f);
		Invoke ("ChangeBtn1to0",1f);
		Invoke("ChangeTapBtn1",1f);
		AdventureBase.Instance._state = 0 ;
		// Back to 0, which matches none of the title or background branches, so a later ChangeBack
		// would hide every background; exit uses ExitChangeBack instead.
		AdventureBase.Instance._back_state = 0 ;

		//초기화
		AdventureMonsterEnter.Instance._floor = 1;
		// Each child is detached before Destroy because Destroy is deferred to the end of the
		// frame. Without detaching, childCount would never drop and the loop would not end.
		while (0 < Instance._obj_monster_Parent.transform.childCount) {
			Transform _child = Instance._obj_monster_Parent.transform.GetChild(0);
			_child.parent = null;
			Destroy(_child.gameObject);
		}
		// Re-applies the gate icons in case _best_gate_state rose during the run.
		GateOpenState();

		GameManager.Instance.FrontAdsShow();
		GameManager.Instance.FrontAdsShow();
	}
	
	//나가기 효과
	public void ExitEffect()
	{

		// Same spawn steps as the second half of EnterEffect, but with the exit prefab and without
		// touching the title or calling FrontReloaded.
		GameObject _effect = Instantiate(_obj_exit_effect) as GameObject;
		Vector3 _dest2 = _effect.gameObject.transform.localScale;
		_effect.gameObject.transform.parent = _obj_parent.transform;
		_effect.gameObject.transform.localPosition = new Vector3 (0, 0, 0);
		_effect.gameObject.transform.localScale = _dest2;
		Destroy(_effect,5.5f);
	}

	/// <summary>
	/// Restores the home background: all entries off, then index 0 on. Invoked 1 second after
	/// ExitAdventure.
	/// </summary>
	public void ExitChangeBack()
	{
		for(int i=0; i<AdventureBase.Instance._obj_back_ground.Length; i++)
		{
			AdventureBase.Instance._obj_back_ground[i].gameObject.SetActive(false);
		}
		
		AdventureBase.Instance._obj_back_ground[0].gameObject.SetActive(true);
	}

	//stage 이어하기
	public void ContinueStage()
	{
		// Outside the 100+ states, continuing costs as many diamonds as the current floor. For
		// example, on floor 7 with 50 diamonds, 7 are spent, leaving 43. With too few diamonds
		// this branch is skipped, and because the else-if requires a state of 100 or more, nothing
		// is charged or reset.
		if (MC2UserInfo.Instance._have_diamond >= AdventureMonsterEnter.Instance._floor && AdventureBase.Instance._back_state < 100)
		{

			MC2UserInfo.Instance._have_diamond -= AdventureMonsterEnter.Instance._floor;
			
			PopupPublicMsg.Instance.OffHuntFailPop();
			// Both the hunt time and its target are reset to the configured MonsterHpBase/HuntTime
			// value, falling back to 10000 if it is not set.
			AdventureMonsterEnter.Instance._hunt_time = SlXmlMgr.Instance.GetLong ("MonsterHpBase", "HuntTime", 10000);
			AdventureMonsterEnter.Instance._hunt_time_target = SlXmlMgr.Instance.GetLong ("MonsterHpBase", "HuntTime", 10000);

			// int Random.Range excludes the upper bound, so the cut is 15 to 30 percent.
			int _per = Random.Range(15,31);
			// The product is taken before dividing by 100. For example, HP 1000 with a 20 percent
			// cut gives 1000 - 200 = 800.
			AdventureMonsterEnter.Instance._monster_hp = AdventureMonsterEnter.Instance._monster_hp - (AdventureMonsterEnter.Instance._monster_hp * _per / 100);
			AdventureBase.Instance._state = 1;
		}
		else if(MC2UserInfo.Instance._have_diamond >= 180 && AdventureBase.Instance._back_state >= 100)
		{
			// States 100 and above charge a flat 180 diamonds, whatever the floor, and set the
			// hunt time and target to 180 rather than using the configured value.
			MC2UserInfo.Instance._have_diamond -= 180;
			
			PopupPublicMsg.Instance.OffHuntFailPop();
			AdventureMonsterEnter.Instance._hunt_time = 180;
			AdventureMonsterEnter.Instance._hunt_time_target = 180;
			
			int _per = Random.Range(15,31);
			AdventureMonsterEnter.Instance._monster_hp = AdventureMonsterEnter.Instance._monster_hp - (AdventureMonsterEnter.Instance._monster_hp * _per / 100);
			AdventureBase.Instance._state = 1;
		}
		
		// Runs whether or not a branch above charged anything, so the diamond display is refreshed
		// even when continuing failed.
		MC2UserInfo.Instance.UpdateUI();
		
	}

	//게이트 연속으로 오픈할수있게
	public void GateOpenState()
	{
		// Unlocks the gate icons from index 2 up to _best_gate_state by hiding each lock and
		// showing its unlock. For example, 4 unlocks gates 2, 3 and 4. Values below 2 or above 17
		// change nothing, gates 0 and 1 are never touched, and no branch ever locks a gate again.
		if(AdventureBase.Instance._best_gate_state == 2)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 3)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 4)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 5)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 6)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 7)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 8)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 9)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 10)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 11)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 12)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[12].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[12].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 13)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[12].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[12].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[13].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[13].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 14)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[12].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[12].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[13].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[13].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[14].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[14].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 15)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[12].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[12].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[13].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[13].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[14].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[14].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[15].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[15].gameObject.SetActive(true);
		}
		if(AdventureBase.Instance._best_gate_state == 16)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[12].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[12].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[13].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[13].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[14].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[14].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[15].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[15].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[16].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[16].gameObject.SetActive(true);
		}
		// Gate state 17 unlocks the same gates as 16, from 2 up to 16; index 17 of the lock arrays
		// is never read here.
		if(AdventureBase.Instance._best_gate_state == 17)
		{
			AdventureBase.Instance._gate_lock[2].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[2].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[3].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[3].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[4].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[4].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[5].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[5].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[6].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[6].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[7].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[7].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[8].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[8].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[9].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[9].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[10].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[10].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[11].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[11].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[12].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[12].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[13].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[13].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[14].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[14].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[15].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[15].gameObject.SetActive(true);
			AdventureBase.Instance._gate_lock[16].gameObject.SetActive(false);
			AdventureBase.Instance._gate_unlock[16].gameObject.SetActive(true);
		}
	}
}
