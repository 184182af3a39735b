/*
 * Resolves taps on an adventure-dungeon monster and everything a kill triggers. AtkMonster rolls
 * for a critical and subtracts damage from the HP held by AdventureMonsterEnter. MonsterHpSlider
 * then redraws the HP bar against a per-mode maximum and calls the kill handler for
 * AdventureBase._back_state: 1 goes to MonsterKillInfinity, 10–25 and 600 to MonsterKillNormal,
 * and 100 and 101 to HardcoreKill. A kill clears the monster objects, plays soul and kill effects,
 * credits souls and updates records, then spawns the next monster or shows a result popup.
 * Separately, Update counts down the hunt timer while AdventureBase._state is 1 and opens a
 * failure popup with a diamond continue offer when the timer runs out.
 */
using UnityEngine;

public class AdventureMonsterTap : MonoBehaviour {

	/// <summary>
	/// Holds the result of the scene search in Instance; it stays null until Instance is first
	/// read.
	/// </summary>
	private static AdventureMonsterTap _instance;
	/// <summary>
	/// Lazy accessor: the first read searches the loaded scene for an AdventureMonsterTap and
	/// caches it, and later reads return the cached component.
	/// </summary>
	public static AdventureMonsterTap Instance{
		get{
			
			// Unity's overloaded equality makes a destroyed component compare equal to null, so a
			// cached instance that was destroyed triggers a fresh search. If the scene holds none,
			// null is returned and the search repeats on the next read.
			if(_instance == null)
			{
				// FindObjectOfType returns one matching active object, and the cast through object
				// and then as yields null when nothing was found.
				_instance = ((object)FindObjectOfType(typeof(AdventureMonsterTap))) as AdventureMonsterTap;
			}
			return _instance;
			
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The hunt countdown advances once per frame from here. MonsterHuntTimeSlider does nothing
		// unless AdventureBase._state is 1, so the timer stops as soon as a kill handler or the
		// timeout sets that state to 0.
		MonsterHuntTimeSlider ();
	}


	//몬스터를 클릭했을시에 발생하는 이벤트들입니다.
	public void AtkMonster()
	{//0이상100미만 일때 크리티컬 발생함.

		// Random.Range with int bounds excludes the upper bound, so the roll is 0 to 9999
		// inclusive and _tap_critical_percent is read on a scale of ten thousand. For example, a
		// value of 500 makes rolls 0–499 critical, which is a 5% chance.
		int temp_random = Random.Range(0,10000);

		// The lower-bound test always holds for this roll, so the branch depends only on whether
		// the roll falls below _tap_critical_percent.
		if(temp_random >= 0 && temp_random < MC2UserInfo.Instance._tap_critical_percent)
		{
			// Critical damage is base tap dirt, plus base times (critical percent + artifact slot
			// 4) over 100, plus base times the cube monster-damage percent over 100. Each product
			// is formed before its division, so integer truncation drops only fractions of each
			// bonus. Example: base 1000, critical 150, artifact 20, cube 10 gives 1000 +
			// 1000*170/100 + 1000*10/100 = 1000 + 1700 + 100 = 2800.
			GameTapDirtBtn.Instance._real_tap_cri_dirt = MC2UserInfo.Instance._tap_get_dirt + ((MC2UserInfo.Instance._tap_get_dirt * (MC2UserInfo.Instance._tap_critical_dmg_percent + ArtifactBase.Instance._real_state_count[4]))/100)+ ((MC2UserInfo.Instance._tap_get_dirt) * CubeAddState.Instance._cube_state_add_monster_dmg/100);
			// FeverDMG sits between storing the damage and subtracting it, in the same spot in
			// both branches.
			SkillFeverTime.Instance.FeverDMG();
			// HP may drop below zero here. MonsterHpSlider and the kill handlers treat any value
			// at or under zero as a kill and reset HP to exactly 0.
			AdventureMonsterEnter.Instance._monster_hp-=GameTapDirtBtn.Instance._real_tap_cri_dirt;
			// Redraws the bar and runs the kill check for the current mode, so a lethal tap is
			// fully processed before the label effects below run.
			MonsterHpSlider();
			GameTapDirtBtn.Instance.ChangeNumToStringCriLabelEffect();//미리 체크된 수치를 이펙트에 적용할수 있도록 해줍니다.
			// Only the critical branch plays this extra effect; the label text was prepared on the
			// line above from _real_tap_cri_dirt.
			EffectCri.Instance.DirtCriEffect();
			GameTapDirtBtn.Instance.DirtCriLabelEffect();
		}
		else if(temp_random >= MC2UserInfo.Instance._tap_critical_percent && temp_random<=9999)
		{
			// Normal damage drops the critical and artifact terms and keeps only the cube bonus.
			// Example: base 1000 with cube 10 gives 1000 + 1000*10/100 = 1100.
			GameTapDirtBtn.Instance._real_tap_dirt = MC2UserInfo.Instance._tap_get_dirt + ((MC2UserInfo.Instance._tap_get_dirt) * CubeAddState.Instance._cube_state_add_monster_dmg/100);
			SkillFeverTime.Instance.FeverDMG();
			AdventureMonsterEnter.Instance._monster_hp-=GameTapDirtBtn.Instance._real_tap_dirt;
			MonsterHpSlider();
			// The label text is built from _real_tap_dirt, the value just subtracted from HP.
			GameTapDirtBtn.Instance.ChangeNumToStringLabelEffect();//미리 체크된 수치를 이펙트에 적용할수 있도록 해줍니다.
			GameTapDirtBtn.Instance.DirtLabelEffect();	
			// Only the non-critical branch calls SetHaveMaxDirt; a critical tap leaves it
			// uncalled.
			GameTapDirtBtn.Instance.SetHaveMaxDirt();
		}
		// These three calls run after every tap, whichever branch was taken, and after any kill
		// processing started through MonsterHpSlider.
		SkillFeverTime.Instance.IvokeFeverTime();
		SkillWorkerTime.Instance.IvokeWorkerTime();
		ArtifactDiafind.Instance.DiaFindForArtifect();
	}
	//몬스터를 처치했을때 bar 수치를 변경해줍니다.

	public void MonsterHpSlider(){
		// Writes the raw HP into the label first. It then picks the maximum HP for the current
		// mode, so the bar shows current over maximum, and runs that mode's kill check. For a
		// _back_state not listed below, only the label and the formatted HP are refreshed; there
		// is no bar update and no kill check.
		AdventureMonsterEnter.Instance._currMonster._label_monster_hp.text = AdventureMonsterEnter.Instance._monster_hp.ToString();

		//무한던전
		if(AdventureBase.Instance._back_state == 1)
		{
			// Infinity mode looks up maximum HP in the InfinitySoul table under key 9999 plus
			// floor, so floor 1 uses key 10000. GetSoulEffect and AfterHuntGetSoul use the same
			// key for the soul reward.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("InfinitySoul","Hp",9999+AdventureMonsterEnter.Instance._floor);
			// Both operands are cast to float before dividing, so the ratio keeps its fraction
			// instead of being truncated by integer division. At full HP it is 1, and at zero HP
			// it is 0.
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			// MonsterKillInfinity is called after every hit but acts only once HP has reached zero
			// or below.
			MonsterKillInfinity();
		}
		else if(AdventureBase.Instance._back_state == 10)
		{
			// Modes 10 to 25 share the adventureNormalMonsterHP table, each in its own block of
			// keys. The key is 9999 + (mode - 10) * 1000 + floor, so mode 10 on floor 1 reads key
			// 10000.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",9999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}
		else if(AdventureBase.Instance._back_state == 11)
		{
			// Mode 11 starts its block at 10999, so floor 1 reads key 11000 and floor 3 reads
			// 11002.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",10999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}
		else if(AdventureBase.Instance._back_state == 12)
		{
			// Mode 12 example: floor 5 reads key 11999 + 5 = 12004.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",11999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}
		else if(AdventureBase.Instance._back_state == 13)
		{
			// Mode 13 starts at 12999, so floor 1 reads key 13000.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",12999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}
		else if(AdventureBase.Instance._back_state == 14)
		{
			// Mode 14 example: floor 10 reads 13999 + 10 = 14009.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",13999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}
		else if(AdventureBase.Instance._back_state == 15)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",14999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 16)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",15999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 17)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",16999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 18)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",17999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}		
		else if(AdventureBase.Instance._back_state == 19)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",18999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 20)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",19999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 21)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",20999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 22)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",21999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 23)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",22999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 24)
		{
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",23999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 25)
		{
			// Mode 25, the last in the 1000-step series, starts its block at 24999.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",24999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}	
		else if(AdventureBase.Instance._back_state == 100)
		{
			// Hardcore mode 100 reads no table. Its maximum HP scales with the player's own tap
			// dirt: 3200 times it, plus 524569354. With tap dirt 1000 that is 3,200,000 +
			// 524,569,354 = 527,769,354.
			long temp_monster_hp = MC2UserInfo.Instance._tap_get_dirt*3200+524569354;
			// Caps the maximum at 9e18, just under the long maximum, so the bar's denominator
			// never exceeds that value.
			if(temp_monster_hp>9000000000000000000)
				temp_monster_hp = 9000000000000000000;
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);

			// Marks slot 0 of _hd_hunt_state before HardcoreKill resets HP to 0; mode 101 marks
			// slot 1 instead.
			if(AdventureMonsterEnter.Instance._monster_hp<=0)
			{
				AdventureBase.Instance._hd_hunt_state[0]=1;
			}

			// HardcoreKill repeats the HP test itself, so calling it on a non-lethal hit does
			// nothing.
			HardcoreKill();
		}
		else if(AdventureBase.Instance._back_state == 101)
		{
			// Mode 101 uses the same scheme with 3500 per tap dirt plus 1224569354. Tap dirt 1000
			// gives 3,500,000 + 1,224,569,354 = 1,228,069,354.
			long temp_monster_hp = MC2UserInfo.Instance._tap_get_dirt*3500+1224569354;
			if(temp_monster_hp>9000000000000000000)
				temp_monster_hp = 9000000000000000000;
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);

			if(AdventureMonsterEnter.Instance._monster_hp<=0)
			{
				AdventureBase.Instance._hd_hunt_state[1]=1;
			}
			HardcoreKill();
		}
		else if(AdventureBase.Instance._back_state == 600)
		{
			// Mode 600 reads the normal HP table from a separate block starting at 99999, so floor
			// 1 reads key 100000.
			long temp_monster_hp = SlXmlMgr.Instance.GetLong("adventureNormalMonsterHP","Hp",99999+AdventureMonsterEnter.Instance._floor);
			AdventureMonsterEnter.Instance._currMonster._slider_monster_hp.value = ((float)AdventureMonsterEnter.Instance._monster_hp/(float)temp_monster_hp);
			MonsterKillNormal();
		}

		// Runs after the kill handler, so it formats HP as left by any kill processing, including
		// whatever MonsterMeet set up for the next monster.
		AdventureMonsterEnter.Instance.ChangeNumToStringMonsterHp();
	}
	/// <summary>
	/// Kill handler for infinity mode (_back_state 1). No floor limit is checked here: every kill
	/// advances one floor and calls MonsterMeet.
	/// </summary>
	public void MonsterKillInfinity(){
		if(AdventureMonsterEnter.Instance._monster_hp <= 0)
		{
			// Clamps overkill damage so HP is never left below zero after a kill.
			AdventureMonsterEnter.Instance._monster_hp=0;
			// Each child is detached before Destroy because Destroy only takes effect at the end
			// of the frame. Without detaching, childCount would not drop and this loop would not
			// end.
			while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
			{
				Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
				monster.parent = null;
				Destroy(monster.gameObject);
				Debug.Log("MonterKill");
			}
			// The soul effect and the soul reward both read the table with the current floor, so
			// they must run before _floor is incremented. Moved after the increment, they would
			// use the next floor's entry.
			GetSoulEffect();
			MonsterKillEffect();
			AfterHuntGetSoul();
			// Incremented once per kill here, as in the other kill handlers.
			GameRecord.Instance._total_hunt_time++;
			//무한던전 단계 상승 및 레코드 적용
			AdventureMonsterEnter.Instance._floor++;
			// The stage counter advances together with the floor, once per infinity kill.
			GameRecord.Instance._total_clear_stage++;
			// Quest progress is reported after the records are updated and before the next monster
			// is met.
			QuestBase.Instance.QuestActionHunt();
			// Called after the floor increment so the next monster is set up for the new floor.
			AdventureMonsterEnter.Instance.MonsterMeet();
		}
	}
	/// <summary>
	/// Kill handler for hardcore modes 100 and 101. A kill ends the run at once: souls from the
	/// hardcore table are credited, the result popup and button are created under the monster
	/// parent, and _state is set to 0 so the countdown stops.
	/// </summary>
	public void HardcoreKill()
	{
		if(AdventureMonsterEnter.Instance._monster_hp <= 0)
		{
			AdventureMonsterEnter.Instance._monster_hp=0;
			// Uses the same detach-then-destroy loop as MonsterKillInfinity. The result popup is
			// parented under this same object afterwards, so the clearing must come first.
			while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
			{
				Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
				monster.parent = null;
				Destroy(monster.gameObject);
				Debug.Log("MonterKill");
			}

			// For modes 100 and 101, GetSoulEffect has no matching branch, so the soul label keeps
			// its earlier text, and AfterHuntGetSoul adds 0 souls. The actual reward is the
			// hardcore table amount credited below.
			GetSoulEffect();
			MonsterKillEffect();
			AfterHuntGetSoul();
			GameRecord.Instance._total_hunt_time++;
			GameRecord.Instance._total_clear_stage++;
			QuestBase.Instance.QuestActionHunt();
			// Mode 100 uses hardcore table key 10000 and mode 101 uses key 10001. The label
			// receives the string form of that entry, and the balance receives its integer form.
			if(AdventureBase.Instance._back_state == 100)
			{
				AdventureDungeonEnter.Instance._reward_count.text =SlXmlMgr.Instance.GetString("adventureHDMonster","Soul",10000);
				
				MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureHDMonster","Soul",10000);
			}
			else if(AdventureBase.Instance._back_state == 101)
			{
				AdventureDungeonEnter.Instance._reward_count.text =SlXmlMgr.Instance.GetString("adventureHDMonster","Soul",10001);

				MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureHDMonster","Soul",10001);
			}
			// Refreshes the displayed user info after the direct change to the soul balance above.
			MC2UserInfo.Instance.UpdateUI();
			// The popup is cloned from a prefab reference on AdventureDungeonEnter. Its scale is
			// captured before reparenting and written back afterwards.
			GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
			Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
			// Assigning transform.parent keeps the world transform, which recomputes localScale
			// against the new parent. Restoring the saved value keeps the prefab's own scale, and
			// zeroing localPosition centres the popup on the parent.
			temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
			temp_obj_result_pop.transform.localScale = temp_scale;
			
			// The result button is cloned the same way and placed at the same local origin as the
			// popup.
			GameObject temp_obj_result_btn = Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
			Vector3 temp_btn_scale = temp_obj_result_btn.transform.localScale;
			temp_obj_result_btn.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			temp_obj_result_btn.transform.localPosition = new Vector3(0,0,0);
			temp_obj_result_btn.transform.localScale = temp_btn_scale;
			
			// Setting _state to 0 stops MonsterHuntTimeSlider, so the countdown cannot fire
			// MonsterHuntTimeEnd after a hardcore clear.
			AdventureBase.Instance._state = 0;
			// This activates the referenced _result_Btn object itself, separately from the clone
			// created above.
			AdventureDungeonEnter.Instance._result_Btn.gameObject.SetActive(true);
			// StageClear and GetAritifact04 run once per hardcore clear, after the rewards and the
			// popup are in place.
			AchieveAction.Instance.StageClear();
			ArtifactGet.Instance.GetAritifact04();
		}
	}
	/// <summary>
	/// Kill handler for modes 10 to 25 and 600, one block per mode with the same shape. temp_num is
	/// the mode minus 10 (0 for 600) and selects the adventureBase row that holds MaxStage and the
	/// final Soul reward. Below MaxStage, a kill advances the floor and meets the next monster. At
	/// exactly MaxStage, it pays the dungeon reward, shows the result popup, stops the timer and
	/// records the opened gate.
	/// </summary>
	public void MonsterKillNormal()
	{
		// Mode 10: temp_num is 0, so MaxStage and the reward come from adventureBase key 10000,
		// and the opened gate becomes 2.
		if(AdventureBase.Instance._back_state == 10)
		{
			int temp_num = 0;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{	
				// HP is clamped to 0 before anything else, so later reads see no overkill value.
				AdventureMonsterEnter.Instance._monster_hp=0;

				//골든슬라임일 시 골든슬라임 일러스트 적용 0623
				if(AdventureMonsterEnter.Instance._boss_worker==1)
				{
					// Flag for a kill of boss worker type 1. It is set before _boss_worker is
					// reset to 0 below; after the reset the type can no longer be read.
					WorkerLearnShow.Instance._state_golden_slime=1;
				}

				// The normal modes bump the kill counter before clearing the monster objects,
				// while the infinity and hardcore handlers bump it after the soul reward. The
				// count comes out the same either way.
				GameRecord.Instance._total_hunt_time++;
				// Detaching each child makes childCount drop at once, because Destroy is deferred
				// to the end of the frame.
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				// Runs while the floor still holds the killed monster's value, so the shown and
				// credited souls belong to that floor.
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				// MaxStage is read again for each comparison. Example for mode 10 with MaxStage
				// 20: floors 1 to 19 advance by one, and the kill on floor 20 takes the final
				// branch. If _floor were above MaxStage, neither branch would run: the monster is
				// cleared and souls are credited, but no next monster or popup follows.
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					// The floor and the stage counter both advance by one per normal kill.
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					// MonsterMeet is called only on this advancing path. The final path leaves the
					// monster parent holding just the result popup.
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					// The reward label and the credited amount both come from the Soul column of
					// the same adventureBase row, one as a string and one as an int.
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					// The result popup is cloned under the monster parent, which the loop above
					// has just emptied. Its scale is saved and restored across the reparent.
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					// The final kill also counts a cleared stage, like the advancing path, so each
					// normal kill adds one.
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					// Stops the countdown so the timeout popup cannot follow a full clear.
					AdventureBase.Instance._state = 0;
					// The opened gate is 2 plus temp_num: mode 10 opens gate 2, mode 11 gate 3,
					// and so on up to mode 25, which opens gate 17.
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					// Here _best_gate_state is only replaced when the new gate is equal or higher,
					// so replaying an earlier dungeon leaves a higher best untouched.
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 업적추가위한 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					// StageClear runs last in the final branch, after the rewards, popup and gate
					// values are set.
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 11: temp_num is 1, the adventureBase key is 10001, and it opens gate 3. It uses the
		// same boss worker type 1 check as mode 10.
		if(AdventureBase.Instance._back_state == 11)
		{
			int temp_num = 1;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				//골든슬라임일 시 골든슬라임 일러스트 적용 0623
				if(AdventureMonsterEnter.Instance._boss_worker==1)
				{
					WorkerLearnShow.Instance._state_golden_slime=1;
				}

				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 12: temp_num is 2, the key is 10002, and it opens gate 4. This mode checks boss
		// worker type 2 instead of type 1.
		if(AdventureBase.Instance._back_state == 12)
		{
			int temp_num = 2;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				//골든슬라임일 시 골든슬라임 일러스트 적용 0624 패치때 undead pumpkin에 대해 적용
				if(AdventureMonsterEnter.Instance._boss_worker==2)
				{
					// Set only for boss worker type 2, before the type is reset to 0 below.
					WorkerLearnShow.Instance._state_death_pumpkin=1;
				}


				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 13: temp_num is 3, the key is 10003, and it opens gate 5. It shares the type 2
		// check with mode 12.
		if(AdventureBase.Instance._back_state == 13)
		{
			int temp_num = 3;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				//골든슬라임일 시 골든슬라임 일러스트 적용 0624 undead pumpkin에 대해 적용 
				if(AdventureMonsterEnter.Instance._boss_worker==2)
				{
					WorkerLearnShow.Instance._state_death_pumpkin=1;
				}


				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 14: temp_num is 4, the key is 10004, and it opens gate 6. No boss worker type is
		// checked, but _boss_worker is still reset to 0 on a kill.
		if(AdventureBase.Instance._back_state == 14)
		{
			int temp_num = 4;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
			
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 15: temp_num is 5, the key is 10005, and it opens gate 7. There is no boss worker
		// check.
		if(AdventureBase.Instance._back_state == 15)
		{
			int temp_num = 5;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 16: temp_num is 6, the key is 10006, and it opens gate 8.
		if(AdventureBase.Instance._back_state == 16)
		{
			int temp_num = 6;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 17: temp_num is 7, the key is 10007, and it opens gate 9.
		if(AdventureBase.Instance._back_state == 17)
		{
			int temp_num = 7;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 18: temp_num is 8, the key is 10008, and it opens gate 10.
		if(AdventureBase.Instance._back_state == 18)
		{
			int temp_num = 8;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 19: temp_num is 9, the key is 10009, and it opens gate 11.
		if(AdventureBase.Instance._back_state == 19)
		{
			int temp_num = 9;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 20: temp_num is 10, the key is 10010, and it opens gate 12.
		if(AdventureBase.Instance._back_state == 20)
		{
			int temp_num = 10;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 21: temp_num is 11, the key is 10011, and it opens gate 13. It checks boss worker
		// type 3.
		if(AdventureBase.Instance._back_state == 21)
		{
			int temp_num = 11;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;

				//골든슬라임일 시 골든슬라임 일러스트 적용 0623 파이어 스프릿트에 대해 적용
				if(AdventureMonsterEnter.Instance._boss_worker==3)
				{
					// Type 3 kill flag, set before _boss_worker is reset.
					WorkerLearnShow.Instance._state_fire_sprit=1;
				}

				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 22: temp_num is 12, the key is 10012, and it opens gate 14. It checks boss worker
		// type 4.
		if(AdventureBase.Instance._back_state == 22)
		{
			int temp_num = 12;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				//골든슬라임일 시 골든슬라임 일러스트 적용 0623 버그수정
				if(AdventureMonsterEnter.Instance._boss_worker==4)
				{
					// Type 4 kill flag, set before the reset below.
					WorkerLearnShow.Instance._state_dark_elf=1;
				}

				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		if(AdventureBase.Instance._back_state == 23)
		{
			// Mode 23: temp_num is 13, the key is 10013, and it opens gate 15. It checks boss
			// worker type 5.
			int temp_num = 13;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				//골든슬라임일 시 골든슬라임 일러스트 적용 0623 버그수정 스프릿트에 대해 적용
				if(AdventureMonsterEnter.Instance._boss_worker==5)
				{
					// Type 5 kill flag, set before the reset below.
					WorkerLearnShow.Instance._state_goblin=1;
				}

				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		if(AdventureBase.Instance._back_state == 24)
		{
			// Mode 24: temp_num is 14, the key is 10014, and it opens gate 16. No boss worker flag
			// is set.
			int temp_num = 14;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				//0624 스페셜 이미지화엔 포함되지 않는다.
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		if(AdventureBase.Instance._back_state == 25)
		{
			// Mode 25, the last numbered mode: temp_num is 15, the key is 10015, and it opens gate
			// 17.
			int temp_num = 15;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{
				AdventureMonsterEnter.Instance._monster_hp=0;
				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",10000+temp_num))
				{
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",10000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					Debug.Log("Enter");
					AdventureBase.Instance._state = 0;
					AdventureBase.Instance._Open_gate_state = 2+temp_num;
					if(AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)//0423 최고도달수치 갱신
					{AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;}
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
		// Mode 600 uses its own adventureBase block starting at 60000, with temp_num 0, and checks
		// boss worker type 6.
		if(AdventureBase.Instance._back_state == 600)
		{
			int temp_num = 0;
			if(AdventureMonsterEnter.Instance._monster_hp <= 0)
			{	
				AdventureMonsterEnter.Instance._monster_hp=0;
				//골든슬라임일 시 골든슬라임 일러스트 적용 0623 버그수정
				if(AdventureMonsterEnter.Instance._boss_worker==6)
				{
					// Type 6 kill flag for mode 600, set before the reset below.
					WorkerLearnShow.Instance._state_devil_santa=1;
				}

				GameRecord.Instance._total_hunt_time++;
				while(0<AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount)
				{
					Transform monster = AdventureDungeonEnter.Instance._obj_monster_Parent.transform.GetChild(0);
					monster.parent = null;
					Destroy(monster.gameObject);
				}
				GetSoulEffect();
				MonsterKillEffect();
				AfterHuntGetSoul();
				//스페셜 워커 타입에 대해 0으로 초기화 해줌
				AdventureMonsterEnter.Instance._boss_worker = 0;
				// MaxStage comes from key 60000 here instead of the 10000 block.
				if(AdventureMonsterEnter.Instance._floor<SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",60000+temp_num))
				{
					//일반던전 단계 상승 및 레코드 적용
					AdventureMonsterEnter.Instance._floor+=1;
					GameRecord.Instance._total_clear_stage+=1;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					AdventureMonsterEnter.Instance.MonsterMeet();
				}
				else if(AdventureMonsterEnter.Instance._floor==SlXmlMgr.Instance.GetInt("adventureBase","MaxStage",60000+temp_num))
				{
					// The final Soul reward for mode 600 comes from adventureBase key 60000.
					AdventureDungeonEnter.Instance._reward_count.text = SlXmlMgr.Instance.GetString("adventureBase","Soul",60000+temp_num);
					MC2UserInfo.Instance._have_soul_stone+=SlXmlMgr.Instance.GetInt("adventureBase","Soul",60000+temp_num);
					MC2UserInfo.Instance.UpdateUI();
					
					GameObject temp_obj_result_pop = Instantiate(AdventureDungeonEnter.Instance._result_pop) as GameObject;
					Vector3 temp_scale = temp_obj_result_pop.transform.localScale;
					temp_obj_result_pop.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
					temp_obj_result_pop.transform.localPosition = new Vector3(0,0,0);
					temp_obj_result_pop.transform.localScale = temp_scale;
					
					GameRecord.Instance._total_clear_stage++;
					ArtifactGet.Instance.GetAritifact04();
					QuestBase.Instance.QuestActionHunt();
					// This final branch sets _state to 0 but, unlike modes 10 to 25, leaves
					// _Open_gate_state and _best_gate_state unchanged. The log line only prints
					// the current best.
					AdventureBase.Instance._state = 0;
					Debug.Log(AdventureBase.Instance._best_gate_state);
					AchieveAction.Instance.StageClear();
				}	
			}
		}
	}



	//몬스터를 처치했을시에 발생하는 이펙트입니다
	public void GetSoulEffect(){
		// Empties _get_soul_parent first, removing any soul text or kill effect left from a
		// previous kill, so these do not pile up under that parent. MonsterKillEffect is called
		// after this method, so the new kill effect is not removed by this clear.
		while(0<AdventureDungeonEnter.Instance._get_soul_parent.transform.childCount)
		{
			Transform getsoul = AdventureDungeonEnter.Instance._get_soul_parent.transform.GetChild(0);
			getsoul.parent = null;
			Destroy(getsoul.gameObject);
		}
		//획득영혼수에 대해 출력해줌

		//무한던전
		if(AdventureBase.Instance._back_state == 1)
		{
			// Reads the same table, column and key that AfterHuntGetSoul credits, so the displayed
			// and awarded amounts match. The text is written before the clone below is made.
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("InfinitySoul","Soul",9999+AdventureMonsterEnter.Instance._floor)+" monster soul."; 
		}
		else if(AdventureBase.Instance._back_state == 10)
		{
			// The normal modes mirror the HP keys in MonsterHpSlider but read the Soul column
			// instead of Hp; mode 10 on floor 1 reads key 10000.
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",9999+AdventureMonsterEnter.Instance._floor)+" monster soul."; 
		}
		else if(AdventureBase.Instance._back_state == 11)
		{
			// Mode 11 on floor 1 reads key 11000, one block of 1000 after mode 10.
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",10999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 12)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",11999+AdventureMonsterEnter.Instance._floor)+" monster soul."; 
		}
		else if(AdventureBase.Instance._back_state == 13)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",12999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 14)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",13999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 15)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",14999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 16)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",15999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 17)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",16999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 18)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",17999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 19)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",18999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 20)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",19999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 21)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",20999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 22)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",21999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 23)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",22999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 24)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",23999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 25)
		{
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",24999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}
		else if(AdventureBase.Instance._back_state == 600)
		{
			// Mode 600 uses the 99999 block, as in MonsterHpSlider. Modes 100 and 101 match no
			// branch and leave the label text as it was.
			AdventureDungeonEnter.Instance._label_get_soul_ment.text = "+ "+SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",99999+AdventureMonsterEnter.Instance._floor)+" monster soul.";
		}


		// The soul icon clone goes under _obj_parent, which this method does not clear, while the
		// text clone goes under the cleared _get_soul_parent.
		GameObject temp_obj_get_soul = Instantiate(AdventureDungeonEnter.Instance._get_soul) as GameObject;
		Vector3 temp_scale = temp_obj_get_soul.transform.localScale;
		// Each clone keeps its prefab scale across the reparent and is centred on its parent by
		// the zeroed localPosition.
		temp_obj_get_soul.transform.parent = AdventureDungeonEnter.Instance._obj_parent.transform;
		temp_obj_get_soul.transform.localPosition = new Vector3(0,0,0);
		temp_obj_get_soul.transform.localScale = temp_scale;

		GameObject temp_obj_get_soul_ment = Instantiate(AdventureDungeonEnter.Instance._get_soul_ment) as GameObject;
		Vector3 temp_scale2 = temp_obj_get_soul_ment.transform.localScale;
		temp_obj_get_soul_ment.transform.parent = AdventureDungeonEnter.Instance._get_soul_parent.transform;
		temp_obj_get_soul_ment.transform.localPosition = new Vector3(0,0,0);
		temp_obj_get_soul_ment.transform.localScale = temp_scale2;

		//획득 소울과 멘트를 보여주고 일정시간후 오브젝트를 날립니다.
		Object.Destroy(temp_obj_get_soul,1.5f);
		// Both clones are scheduled for destruction after 1.5 seconds. A previous kill's text that
		// is still alive is removed sooner, by the clear at the top.
		Object.Destroy(temp_obj_get_soul_ment,1.5f);
	}

	//몬스터를 처치했을시에 발생하는 킬이펙트입니다
	public void MonsterKillEffect(){
		// Adds a short kill effect under _get_soul_parent, keeping its prefab scale across the
		// reparent and centring it on the parent.
		GameObject temp_obj_kill_effect = Instantiate(AdventureDungeonEnter.Instance._kill_effect) as GameObject;
		Vector3 temp_scale = temp_obj_kill_effect.transform.localScale;
		temp_obj_kill_effect.transform.parent = AdventureDungeonEnter.Instance._get_soul_parent.transform;
		temp_obj_kill_effect.transform.localPosition = new Vector3(0,0,0);
		temp_obj_kill_effect.transform.localScale = temp_scale;
		// Destroyed after 0.3 seconds, well before the 1.5-second soul clones.
		Object.Destroy(temp_obj_kill_effect,0.3f);
	}
	//처치한 몬스터에 대해 추가적인 이벤트를 가동시킵니다.
	public void AfterHuntGetSoul(){
		//폼에 따라 소울 저장 보상수치가 달라지도록 해줌
		int temp_num = 0;
		// Credits souls for the monster just killed, using the same table, column and key as
		// GetSoulEffect. temp_num stays 0 for any mode without a branch, including hardcore 100
		// and 101, so those kills add nothing here.
		if(AdventureBase.Instance._back_state == 1)
		{
			// Infinity mode: floor 1 reads InfinitySoul key 10000, and floor 2 reads key 10001.
			temp_num = SlXmlMgr.Instance.GetInt("InfinitySoul","Soul",9999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 10)
		{
			// From mode 10 on, each mode adds 1000 to the block start: mode 10 starts at 9999,
			// mode 11 at 10999, and so on up to mode 25 at 24999.
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",9999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 11)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",10999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 12)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",11999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 13)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",12999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 14)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",13999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 15)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",14999+AdventureMonsterEnter.Instance._floor);
		}		
		else if(AdventureBase.Instance._back_state == 16)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",15999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 17)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",16999+AdventureMonsterEnter.Instance._floor);
		}	
		else if(AdventureBase.Instance._back_state == 18)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",17999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 19)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",18999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 20)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",19999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 21)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",20999+AdventureMonsterEnter.Instance._floor);
		}		
		else if(AdventureBase.Instance._back_state == 22)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",21999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 23)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",22999+AdventureMonsterEnter.Instance._floor);
		}	
		else if(AdventureBase.Instance._back_state == 24)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",23999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 25)
		{
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",24999+AdventureMonsterEnter.Instance._floor);
		}
		else if(AdventureBase.Instance._back_state == 600)
		{
			// Mode 600 uses the 99999 block.
			temp_num = SlXmlMgr.Instance.GetInt("adventureNormalMonsterHP","Soul",99999+AdventureMonsterEnter.Instance._floor);
		}
		// The amount is added straight to the balance, then ChangeNumToStringHaveSoul refreshes
		// its text form. This differs from the final-reward paths, which call UpdateUI.
		MC2UserInfo.Instance._have_soul_stone+=temp_num;
		MC2UserInfo.Instance.ChangeNumToStringHaveSoul();
	}
	//몬스터 사냥 제한 시간에 대해서 추가합니다.
	public void MonsterHuntTimeSlider(){
		//일반던전일때 
		if(AdventureBase.Instance._state == 1)
		{
			// The label is written before this frame's decrement, so it shows the time at the
			// start of the frame, with two decimals from the "N2" format; 12.5 shows as 12.50.
			AdventureMonsterEnter.Instance._currMonster._label_hunt_time.text = AdventureMonsterEnter.Instance._hunt_time.ToString("N2");
			// Time.deltaTime is the last frame's scaled duration in seconds, so the countdown
			// follows frame time and halts while timeScale is 0.
			AdventureMonsterEnter.Instance._hunt_time -= Time.deltaTime;
			// The bar value is remaining time over target time; 15 of 30 seconds gives 0.5.
			AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time/AdventureMonsterEnter.Instance._hunt_time_target;

			// The time can overshoot below zero by up to one frame's delta, and this test catches
			// it on that same frame.
			if(AdventureMonsterEnter.Instance._hunt_time <= 0)
			{
				// _state goes to 0 before MonsterHuntTimeEnd is called, so the countdown branch is
				// skipped on later frames and the failure popup opens once.
				AdventureBase.Instance._state = 0;
				AdventureMonsterEnter.Instance._hunt_time=0;
				MonsterHuntTimeEnd();
			}
		}
	}
	//사냥 제한 시간이 끝났을 시에 대해 멘트를 출력하고 버튼을 활성화 시켜줍니다.
	public void MonsterHuntTimeEnd(){
		// The failure text is one of three consecutive UI text ids, 20029 to 20031, because int
		// Random.Range excludes its upper bound of 3.
		PopupPublicMsg.Instance._label_hunt_fail_info.text = SlXmlMgr.Instance.GetUIText(20029 + Random.Range(0, 3));

		//무한던전 타임오버후 계속 확인
		if(MC2UserInfo.Instance._have_diamond >= AdventureMonsterEnter.Instance._floor&&AdventureBase.Instance._back_state<100)
		{
			// Modes below 100 price a continue at one diamond per floor, so on floor 25 the label
			// reads "X 25". The label is set only when the player can pay; otherwise it keeps its
			// earlier text.
			AdventureDungeonEnter.Instance._continue_need_dia.text = "X "+AdventureMonsterEnter.Instance._floor.ToString();
			
		}
		else if(MC2UserInfo.Instance._have_diamond >= 180&&AdventureBase.Instance._back_state>=100)//0604 패치때 에베레스트 다이아 가격 180으로 증가라함.
		{
			// Modes 100 and above use a flat price of 180 diamonds, again written only when
			// affordable.
			AdventureDungeonEnter.Instance._continue_need_dia.text = "X "+180;
		}

		//무한던전 타임오버버튼 비활성화
		if(MC2UserInfo.Instance._have_diamond >= AdventureMonsterEnter.Instance._floor&&AdventureBase.Instance._back_state<100)
		{
			// The overlay object is hidden when the player can pay and shown when not. For modes
			// below 100, exactly one of these first two tests holds.
			AdventureDungeonEnter.Instance._obj_unactive_continue_btn.gameObject.SetActive(false);
		}
		else if(MC2UserInfo.Instance._have_diamond < AdventureMonsterEnter.Instance._floor&&AdventureBase.Instance._back_state<100)
		{
			// Example: 20 diamonds on floor 25 in mode 12 shows the overlay, and the price label
			// keeps its earlier text.
			AdventureDungeonEnter.Instance._obj_unactive_continue_btn.gameObject.SetActive(true);
		}
		else if(MC2UserInfo.Instance._have_diamond >= 180)
		{
			// Reached only for modes 100 and above, since every mode below 100 matched one of the
			// two tests above; the balance is compared with the flat 180.
			AdventureDungeonEnter.Instance._obj_unactive_continue_btn.gameObject.SetActive(false);
		}
		else if(MC2UserInfo.Instance._have_diamond < 180)
		{
			// Example: 150 diamonds in mode 101 takes this branch and shows the overlay.
			AdventureDungeonEnter.Instance._obj_unactive_continue_btn.gameObject.SetActive(true);
		}
		// Opens the failure popup only after its text, price label and overlay are all set.
		PopupPublicMsg.Instance.OnHuntFailPop();
	}
}
