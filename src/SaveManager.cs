/*
 * Stores the player's progress as one XML child per value, named "Class_field", with "_i" added
 * for each array element. SaveXml reaches each script through its Instance and adds a node.
 * LoadXml reads the same names back group by group and parses each with its field's own type. The
 * two lists must keep the same names: a node written under one name and read under another falls
 * back to the scene value without any error. Array lengths come from the arrays as they are at the
 * time, not from the document.
 */
using UnityEngine;
using System.Xml;

/// <summary>
/// The game's own save component. SaveXml and LoadXml write and read the player's state in MySave's
/// document; SaveGameData and LoadGameData run MySave's GameSaveLoader. LoadGameData runs from
/// GameManager.Awake, before any Start, so LoadXml sets raw fields only and the Starts rebuild the rest.
/// </summary>
public class SaveManager : SaveComponent
{
	/// <summary>
	/// Cached on first use of Instance.
	/// </summary>
	private static SaveManager _instance;

	public static SaveManager Instance
	{
		get
		{
			// When nothing is cached, Instance searches the scene for a SaveManager. That search
			// finds one only while a SaveManager exists.
			if (_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(SaveManager)) as SaveManager;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Both SaveGameData and LoadGameData go through MySave.inst, so MySave must already be set.
	/// </summary>
	public void SaveGameData()
	{
		MySave.inst.saveLoader.Save();
	}

	public void LoadGameData()
	{
		MySave.inst.saveLoader.Load();
	}

	/// <summary>
	/// Each value is passed to AddNode in its field's own type, and LoadXml uses the matching
	/// Parse: long for currencies and records, float for times, int for the rest.
	/// </summary>
	public override void SaveXml(XmlDocument doc, XmlNode node)
	{
		MySave s = MySave.inst;

		// Currencies and their cap are longs.
		MC2UserInfo user = MC2UserInfo.Instance;
		s.AddNode(doc, node, "MC2UserInfo_have_dirt", user._have_dirt);
		s.AddNode(doc, node, "MC2UserInfo_have_dirt_max", user._have_dirt_max);
		s.AddNode(doc, node, "MC2UserInfo_have_soul_stone", user._have_soul_stone);
		s.AddNode(doc, node, "MC2UserInfo_have_diamond", user._have_diamond);

		// The extension's level, its dirt cost and the dirt put in so far.
		PopupExtention ext = PopupExtention.Instance;
		s.AddNode(doc, node, "PopupExtention_extention_level", ext._extention_level);
		s.AddNode(doc, node, "PopupExtention_extention_need_dirt", ext._extention_need_dirt);
		s.AddNode(doc, node, "PopupExtention_extention_dirt_count", ext._extention_dirt_count);

		// Levels are saved without the table's BaseLv, which LoadAllState adds back.
		int[] tap = TapItemList.Instance._item_level;
		// Item i's base level comes from TapItem row 10000+i. A level of 15 with a BaseLv of 5 is
		// stored as 10.
		for (int i = 0; i < tap.Length; i++) s.AddNode(doc, node, "TapItemList_item_level_" + i, tap[i] - SlXmlMgr.Instance.GetInt("TapItem", "BaseLv", 10000 + i));
		int[] worker = WorkerItemList.Instance._item_level;
		for (int i = 0; i < worker.Length; i++) s.AddNode(doc, node, "WorkerItemList_item_level_" + i, worker[i] - SlXmlMgr.Instance.GetInt("WorkerItem", "BaseLv", 10000 + i));

		// Purchase flags for the diamond-bought tap items 13, 17 and 18, matching the priced
		// entries of TapItemDiaLearn.
		TapItemBase tapBase = TapItemBase.Instance;
		s.AddNode(doc, node, "TapItemBase_buy_state_13", tapBase._buy_state_13);
		s.AddNode(doc, node, "TapItemBase_buy_state_17", tapBase._buy_state_17);
		s.AddNode(doc, node, "TapItemBase_buy_state_18", tapBase._buy_state_18);

		AvatarBase avatar = AvatarBase.Instance;
		// One node is written per element the array has now. With six avatars the nodes run from
		// AvatarBase_avatar_level_0 to _5.
		for (int i = 0; i < avatar._avatar_level.Length; i++) s.AddNode(doc, node, "AvatarBase_avatar_level_" + i, avatar._avatar_level[i]);
		// The selected avatar is stored as a plain int beside the levels.
		s.AddNode(doc, node, "AvatarBase_avatar_select_now", avatar._avatar_select_now);
		int[] avatarBuy = AvatarBuy.Instance._buy_avatar_state;
		for (int i = 0; i < avatarBuy.Length; i++) s.AddNode(doc, node, "AvatarBuy_buy_avatar_state_" + i, avatarBuy[i]);

		// Bought flags, levels and the selected cube are each kept separately, in the same way as
		// the avatars.
		int[] cubeBuy = CubeBuy.Instance._buy_cube_state;
		for (int i = 0; i < cubeBuy.Length; i++) s.AddNode(doc, node, "CubeBuy_buy_cube_state_" + i, cubeBuy[i]);
		CubeBase cube = CubeBase.Instance;
		for (int i = 0; i < cube._cube_level.Length; i++) s.AddNode(doc, node, "CubeBase_cube_level_" + i, cube._cube_level[i]);
		s.AddNode(doc, node, "CubeBase_cube_select_number", cube._cube_select_number);

		ArtifactBase arti = ArtifactBase.Instance;
		// Artifacts keep three parallel arrays, each saved at its own length.
		for (int i = 0; i < arti._have_state.Length; i++) s.AddNode(doc, node, "ArtifactBase_have_state_" + i, arti._have_state[i]);
		for (int i = 0; i < arti._level.Length; i++) s.AddNode(doc, node, "ArtifactBase_level_" + i, arti._level[i]);
		for (int i = 0; i < arti._state_enchant_count.Length; i++) s.AddNode(doc, node, "ArtifactBase_state_enchant_count_" + i, arti._state_enchant_count[i]);
		ArtifactGet artiGet = ArtifactGet.Instance;
		// These counters are saved under the names LoadXml reads back.
		s.AddNode(doc, node, "ArtifactGet_arti02_val", artiGet._arti02_val);
		s.AddNode(doc, node, "ArtifactGet_arti03_val", artiGet._arti03_val);
		s.AddNode(doc, node, "ArtifactGet_arti04_val", artiGet._arti04_val);
		s.AddNode(doc, node, "ArtifactGet_arti05_val", artiGet._arti05_val);

		AdventureBase adv = AdventureBase.Instance;
		// The gate states are kept as plain ints, along with one state per element of
		// _hd_hunt_state.
		s.AddNode(doc, node, "AdventureBase_Open_gate_state", adv._Open_gate_state);
		s.AddNode(doc, node, "AdventureBase_best_gate_state", adv._best_gate_state);
		for (int i = 0; i < adv._hd_hunt_state.Length; i++) s.AddNode(doc, node, "AdventureBase_hd_hunt_state_" + i, adv._hd_hunt_state[i]);
		// The best floor is the one AdventureMonsterEnter.MonsterMeet raises in the infinity
		// dungeon. The current floor is not saved.
		s.AddNode(doc, node, "AdventureMonsterEnter_best_floor", AdventureMonsterEnter.Instance._best_floor);
		// The current sword count is stored, not its refill timer.
		s.AddNode(doc, node, "AdventureSword_have_sword", AdventureSword.Instance._have_sword);

		WorkerLearnShow learn = WorkerLearnShow.Instance;
		// One state is kept for each special worker that a dungeon's special monster can bring.
		s.AddNode(doc, node, "WorkerLearnShow_state_golden_slime", learn._state_golden_slime);
		s.AddNode(doc, node, "WorkerLearnShow_state_death_pumpkin", learn._state_death_pumpkin);
		s.AddNode(doc, node, "WorkerLearnShow_state_fire_sprit", learn._state_fire_sprit);
		s.AddNode(doc, node, "WorkerLearnShow_state_dark_elf", learn._state_dark_elf);
		s.AddNode(doc, node, "WorkerLearnShow_state_goblin", learn._state_goblin);
		s.AddNode(doc, node, "WorkerLearnShow_state_devil_santa", learn._state_devil_santa);

		AchieveBase achieve = AchieveBase.Instance;
		// The three achievement arrays are saved at their own lengths, under separate name stems.
		for (int i = 0; i < achieve._clear_state.Length; i++) s.AddNode(doc, node, "AchieveBase_clear_state_" + i, achieve._clear_state[i]);
		for (int i = 0; i < achieve._get_state.Length; i++) s.AddNode(doc, node, "AchieveBase_get_state_" + i, achieve._get_state[i]);
		for (int i = 0; i < achieve._achieve_count.Length; i++) s.AddNode(doc, node, "AchieveBase_achieve_count_" + i, achieve._achieve_count[i]);

		QuestBase quest = QuestBase.Instance;
		// The quest state is the int compared with EQUEST, where 0 is WAIT. Its cool-down time is
		// saved too, so a wait in progress resumes where it stopped.
		s.AddNode(doc, node, "QuestBase_state", quest._state);
		s.AddNode(doc, node, "QuestBase_num_count", quest._num_count);
		s.AddNode(doc, node, "QuestBase_count", quest._count);
		s.AddNode(doc, node, "QuestBase_quest_cool_time", quest._quest_cool_time);

		TimeBonus bonus = TimeBonus.Instance;
		// _time holds floats and _get_state ints, one element per time bonus.
		for (int i = 0; i < bonus._time.Length; i++) s.AddNode(doc, node, "TimeBonus_time_" + i, bonus._time[i]);
		for (int i = 0; i < bonus._get_state.Length; i++) s.AddNode(doc, node, "TimeBonus_get_state_" + i, bonus._get_state[i]);

		EventTotal ev = EventTotal.Instance;
		s.AddNode(doc, node, "EventTotal_sun_event_count", ev._sun_event_count);
		s.AddNode(doc, node, "EventTotal_touch_count_event", ev._touch_count_event);
		// The touch target is saved along with the counts, so a target changed during play
		// survives the scene's default of 100.
		s.AddNode(doc, node, "EventTotal_touch_count_target", ev._touch_count_target);

		GameRecord rec = GameRecord.Instance;
		// Play time is a float. Every other record is a long.
		s.AddNode(doc, node, "GameRecord_play_time", rec._play_time);
		s.AddNode(doc, node, "GameRecord_reconnection_count", rec._reconnection_count);
		s.AddNode(doc, node, "GameRecord_fever_count", rec._fever_count);
		s.AddNode(doc, node, "GameRecord_worker_count", rec._worker_count);
		s.AddNode(doc, node, "GameRecord_spend_dirt", rec._spend_dirt);
		s.AddNode(doc, node, "GameRecord_spend_soul", rec._spend_soul);
		s.AddNode(doc, node, "GameRecord_spend_dia", rec._spend_dia);
		s.AddNode(doc, node, "GameRecord_spend_key", rec._spend_key);
		s.AddNode(doc, node, "GameRecord_total_touch_dirt", rec._total_touch_dirt);
		s.AddNode(doc, node, "GameRecord_total_hunt_time", rec._total_hunt_time);
		s.AddNode(doc, node, "GameRecord_total_clear_stage", rec._total_clear_stage);
		s.AddNode(doc, node, "GameRecord_total_bought_dia", rec._total_bought_dia);
		s.AddNode(doc, node, "GameRecord_total_fail_cube", rec._total_fail_cube);
		s.AddNode(doc, node, "GameRecord_total_fail_avatar", rec._total_fail_avatar);
		s.AddNode(doc, node, "GameRecord_total_fail_artifact", rec._total_fail_artifact);
		s.AddNode(doc, node, "GameRecord_total_show_ads", rec._total_show_ads);
		// The best touch count belongs to GameTapDirtBtn but is kept among the records.
		s.AddNode(doc, node, "GameTapDirtBtn_best_touch_count", GameTapDirtBtn.Instance._best_touch_count);

		// These are 0-or-1 settings and flags. GhEnvironmentSet uses 0 for on, and FrontADS is 1
		// once ads are bought off.
		s.AddNode(doc, node, "SoundOnOff_sound_State", SoundOnOff.Instance._sound_State);
		s.AddNode(doc, node, "GhEnvironmentSet_soundEffect", GhEnvironmentSet.Instance._soundEffect);
		s.AddNode(doc, node, "GhEnvironmentSet_dropEffect", GhEnvironmentSet.Instance._dropEffect);
		s.AddNode(doc, node, "GameManager_push_state", GameManager.Instance._push_state);
		s.AddNode(doc, node, "StartHelp_state", StartHelp.Instance._state);
		s.AddNode(doc, node, "FrontADS_ads_state", FrontADS.Instance._ads_state);
		s.AddNode(doc, node, "BeginerSale_buy_state", BeginerSale.Instance._buy_state);
	}

	/// <summary>
	/// Each field is set from its node when the node exists, or else from its own current value.
	/// Text that does not parse throws and stops the load there, leaving the fields before it
	/// already set. An array keeps its length: extra saved elements are ignored, and missing ones
	/// keep the scene value.
	/// </summary>
	public override void LoadXml(XmlNode node)
	{
		MC2UserInfo user = MC2UserInfo.Instance;
		user._have_dirt = long.Parse(Read(node, "MC2UserInfo_have_dirt", user._have_dirt));
		user._have_dirt_max = long.Parse(Read(node, "MC2UserInfo_have_dirt_max", user._have_dirt_max));
		user._have_soul_stone = long.Parse(Read(node, "MC2UserInfo_have_soul_stone", user._have_soul_stone));
		user._have_diamond = long.Parse(Read(node, "MC2UserInfo_have_diamond", user._have_diamond));

		PopupExtention ext = PopupExtention.Instance;
		ext._extention_level = int.Parse(Read(node, "PopupExtention_extention_level", ext._extention_level));
		ext._extention_need_dirt = long.Parse(Read(node, "PopupExtention_extention_need_dirt", ext._extention_need_dirt));
		ext._extention_dirt_count = long.Parse(Read(node, "PopupExtention_extention_dirt_count", ext._extention_dirt_count));

		int[] tap = TapItemList.Instance._item_level;
		// The number read here is the level without BaseLv, so the array holds that smaller value
		// until BaseLv is added back.
		for (int i = 0; i < tap.Length; i++) tap[i] = int.Parse(Read(node, "TapItemList_item_level_" + i, tap[i]));
		int[] worker = WorkerItemList.Instance._item_level;
		for (int i = 0; i < worker.Length; i++) worker[i] = int.Parse(Read(node, "WorkerItemList_item_level_" + i, worker[i]));

		TapItemBase tapBase = TapItemBase.Instance;
		tapBase._buy_state_13 = int.Parse(Read(node, "TapItemBase_buy_state_13", tapBase._buy_state_13));
		tapBase._buy_state_17 = int.Parse(Read(node, "TapItemBase_buy_state_17", tapBase._buy_state_17));
		tapBase._buy_state_18 = int.Parse(Read(node, "TapItemBase_buy_state_18", tapBase._buy_state_18));

		AvatarBase avatar = AvatarBase.Instance;
		// Only array elements are set here; the arrays themselves are neither replaced nor
		// resized.
		for (int i = 0; i < avatar._avatar_level.Length; i++) avatar._avatar_level[i] = int.Parse(Read(node, "AvatarBase_avatar_level_" + i, avatar._avatar_level[i]));
		avatar._avatar_select_now = int.Parse(Read(node, "AvatarBase_avatar_select_now", avatar._avatar_select_now));
		int[] avatarBuy = AvatarBuy.Instance._buy_avatar_state;
		for (int i = 0; i < avatarBuy.Length; i++) avatarBuy[i] = int.Parse(Read(node, "AvatarBuy_buy_avatar_state_" + i, avatarBuy[i]));

		int[] cubeBuy = CubeBuy.Instance._buy_cube_state;
		for (int i = 0; i < cubeBuy.Length; i++) cubeBuy[i] = int.Parse(Read(node, "CubeBuy_buy_cube_state_" + i, cubeBuy[i]));
		CubeBase cube = CubeBase.Instance;
		for (int i = 0; i < cube._cube_level.Length; i++) cube._cube_level[i] = int.Parse(Read(node, "CubeBase_cube_level_" + i, cube._cube_level[i]));
		cube._cube_select_number = int.Parse(Read(node, "CubeBase_cube_select_number", cube._cube_select_number));

		ArtifactBase arti = ArtifactBase.Instance;
		for (int i = 0; i < arti._have_state.Length; i++) arti._have_state[i] = int.Parse(Read(node, "ArtifactBase_have_state_" + i, arti._have_state[i]));
		for (int i = 0; i < arti._level.Length; i++) arti._level[i] = int.Parse(Read(node, "ArtifactBase_level_" + i, arti._level[i]));
		for (int i = 0; i < arti._state_enchant_count.Length; i++) arti._state_enchant_count[i] = int.Parse(Read(node, "ArtifactBase_state_enchant_count_" + i, arti._state_enchant_count[i]));
		ArtifactGet artiGet = ArtifactGet.Instance;
		artiGet._arti02_val = int.Parse(Read(node, "ArtifactGet_arti02_val", artiGet._arti02_val));
		artiGet._arti03_val = int.Parse(Read(node, "ArtifactGet_arti03_val", artiGet._arti03_val));
		artiGet._arti04_val = int.Parse(Read(node, "ArtifactGet_arti04_val", artiGet._arti04_val));
		artiGet._arti05_val = int.Parse(Read(node, "ArtifactGet_arti05_val", artiGet._arti05_val));

		AdventureBase adv = AdventureBase.Instance;
		adv._Open_gate_state = int.Parse(Read(node, "AdventureBase_Open_gate_state", adv._Open_gate_state));
		adv._best_gate_state = int.Parse(Read(node, "AdventureBase_best_gate_state", adv._best_gate_state));
		for (int i = 0; i < adv._hd_hunt_state.Length; i++) adv._hd_hunt_state[i] = int.Parse(Read(node, "AdventureBase_hd_hunt_state_" + i, adv._hd_hunt_state[i]));
		// The best floor is restored, but _floor is not touched here.
		AdventureMonsterEnter.Instance._best_floor = int.Parse(Read(node, "AdventureMonsterEnter_best_floor", AdventureMonsterEnter.Instance._best_floor));
		AdventureSword.Instance._have_sword = int.Parse(Read(node, "AdventureSword_have_sword", AdventureSword.Instance._have_sword));

		WorkerLearnShow learn = WorkerLearnShow.Instance;
		learn._state_golden_slime = int.Parse(Read(node, "WorkerLearnShow_state_golden_slime", learn._state_golden_slime));
		learn._state_death_pumpkin = int.Parse(Read(node, "WorkerLearnShow_state_death_pumpkin", learn._state_death_pumpkin));
		learn._state_fire_sprit = int.Parse(Read(node, "WorkerLearnShow_state_fire_sprit", learn._state_fire_sprit));
		learn._state_dark_elf = int.Parse(Read(node, "WorkerLearnShow_state_dark_elf", learn._state_dark_elf));
		learn._state_goblin = int.Parse(Read(node, "WorkerLearnShow_state_goblin", learn._state_goblin));
		learn._state_devil_santa = int.Parse(Read(node, "WorkerLearnShow_state_devil_santa", learn._state_devil_santa));

		AchieveBase achieve = AchieveBase.Instance;
		for (int i = 0; i < achieve._clear_state.Length; i++) achieve._clear_state[i] = int.Parse(Read(node, "AchieveBase_clear_state_" + i, achieve._clear_state[i]));
		for (int i = 0; i < achieve._get_state.Length; i++) achieve._get_state[i] = int.Parse(Read(node, "AchieveBase_get_state_" + i, achieve._get_state[i]));
		for (int i = 0; i < achieve._achieve_count.Length; i++) achieve._achieve_count[i] = int.Parse(Read(node, "AchieveBase_achieve_count_" + i, achieve._achieve_count[i]));

		QuestBase quest = QuestBase.Instance;
		quest._state = int.Parse(Read(node, "QuestBase_state", quest._state));
		quest._num_count = int.Parse(Read(node, "QuestBase_num_count", quest._num_count));
		quest._count = int.Parse(Read(node, "QuestBase_count", quest._count));
		// The cool-down is parsed as a float, like the other times.
		quest._quest_cool_time = float.Parse(Read(node, "QuestBase_quest_cool_time", quest._quest_cool_time));

		TimeBonus bonus = TimeBonus.Instance;
		// Each bonus's elapsed time is a float, and its claimed flag an int.
		for (int i = 0; i < bonus._time.Length; i++) bonus._time[i] = float.Parse(Read(node, "TimeBonus_time_" + i, bonus._time[i]));
		for (int i = 0; i < bonus._get_state.Length; i++) bonus._get_state[i] = int.Parse(Read(node, "TimeBonus_get_state_" + i, bonus._get_state[i]));

		EventTotal ev = EventTotal.Instance;
		ev._sun_event_count = int.Parse(Read(node, "EventTotal_sun_event_count", ev._sun_event_count));
		ev._touch_count_event = int.Parse(Read(node, "EventTotal_touch_count_event", ev._touch_count_event));
		ev._touch_count_target = int.Parse(Read(node, "EventTotal_touch_count_target", ev._touch_count_target));

		GameRecord rec = GameRecord.Instance;
		// Play time parses as a float and the counters that follow as longs, matching how each was
		// saved.
		rec._play_time = float.Parse(Read(node, "GameRecord_play_time", rec._play_time));
		rec._reconnection_count = long.Parse(Read(node, "GameRecord_reconnection_count", rec._reconnection_count));
		rec._fever_count = long.Parse(Read(node, "GameRecord_fever_count", rec._fever_count));
		rec._worker_count = long.Parse(Read(node, "GameRecord_worker_count", rec._worker_count));
		rec._spend_dirt = long.Parse(Read(node, "GameRecord_spend_dirt", rec._spend_dirt));
		rec._spend_soul = long.Parse(Read(node, "GameRecord_spend_soul", rec._spend_soul));
		rec._spend_dia = long.Parse(Read(node, "GameRecord_spend_dia", rec._spend_dia));
		rec._spend_key = long.Parse(Read(node, "GameRecord_spend_key", rec._spend_key));
		rec._total_touch_dirt = long.Parse(Read(node, "GameRecord_total_touch_dirt", rec._total_touch_dirt));
		rec._total_hunt_time = long.Parse(Read(node, "GameRecord_total_hunt_time", rec._total_hunt_time));
		rec._total_clear_stage = long.Parse(Read(node, "GameRecord_total_clear_stage", rec._total_clear_stage));
		rec._total_bought_dia = long.Parse(Read(node, "GameRecord_total_bought_dia", rec._total_bought_dia));
		rec._total_fail_cube = long.Parse(Read(node, "GameRecord_total_fail_cube", rec._total_fail_cube));
		rec._total_fail_avatar = long.Parse(Read(node, "GameRecord_total_fail_avatar", rec._total_fail_avatar));
		rec._total_fail_artifact = long.Parse(Read(node, "GameRecord_total_fail_artifact", rec._total_fail_artifact));
		rec._total_show_ads = long.Parse(Read(node, "GameRecord_total_show_ads", rec._total_show_ads));
		GameTapDirtBtn.Instance._best_touch_count = int.Parse(Read(node, "GameTapDirtBtn_best_touch_count", GameTapDirtBtn.Instance._best_touch_count));

		SoundOnOff.Instance._sound_State = int.Parse(Read(node, "SoundOnOff_sound_State", SoundOnOff.Instance._sound_State));
		GhEnvironmentSet.Instance._soundEffect = int.Parse(Read(node, "GhEnvironmentSet_soundEffect", GhEnvironmentSet.Instance._soundEffect));
		// DropDirt reads _dropEffect directly, so a loaded 1 takes effect without OnDropEffect or
		// OffDropEffect being called.
		GhEnvironmentSet.Instance._dropEffect = int.Parse(Read(node, "GhEnvironmentSet_dropEffect", GhEnvironmentSet.Instance._dropEffect));
		GameManager.Instance._push_state = int.Parse(Read(node, "GameManager_push_state", GameManager.Instance._push_state));
		StartHelp.Instance._state = int.Parse(Read(node, "StartHelp_state", StartHelp.Instance._state));
		// Only _ads_state is set. The slider follows it once ShowSlider is called.
		FrontADS.Instance._ads_state = int.Parse(Read(node, "FrontADS_ads_state", FrontADS.Instance._ads_state));
		BeginerSale.Instance._buy_state = int.Parse(Read(node, "BeginerSale_buy_state", BeginerSale.Instance._buy_state));
	}

	// A node missing from an older save keeps the scene value.
	string Read(XmlNode node, string name, object keep)
	{
		// A bare name in SelectSingleNode finds a direct child element of node with that name.
		XmlNode found = node.SelectSingleNode(name);
		// The fallback is the current value as text, for example "0" for a long 0. The caller
		// parses it back, so a missing node leaves the field unchanged.
		return found == null ? keep.ToString() : found.InnerText;
	}
}
