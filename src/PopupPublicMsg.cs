/*
 * Keeps scene references to the game's popup panels and opens or closes them by toggling their
 * active state, reached by other scripts through a lazily found singleton. Most open methods also
 * set BackBtnUtil._pop_state to 1, while the single close methods leave it alone; AllMenuClose
 * hides a batch of panels, resets that state to 0 and saves. The title panel appears three seconds
 * after Awake, and OffTitle moves on to the lobby and the start-help check. Closing the last
 * tutorial page grants and selects avatar 1, sets StartHelp's state to 1 and saves, and OnWorkGet
 * opens its panel only when that state is 1.
 */
using UnityEngine;

public class PopupPublicMsg : MonoBehaviour {

	private static PopupPublicMsg _instance;
	
	/// <summary>
	/// Finds the instance in the scene on first access and caches it; callers such as
	/// PopupExtention use it to show messages.
	/// </summary>
	public static PopupPublicMsg Instance
	{
		get
		{
			
			
			if (_instance == null) _instance = FindObjectOfType (typeof(PopupPublicMsg)) as PopupPublicMsg;
			return _instance;
		}
	}

	public GameObject _pop_title;
	public GameObject _pop_lobby;

	public GameObject _btn_title;
	public GameObject _pop_one_btn;
	public GameObject _pop_one_success_btn;
	public GameObject _pop_two_btn;
	public GameObject _pop_three_btn;
	public GameObject _pop_tap_item_info;
	public GameObject _pop_tap_worker_info;
	public GameObject _pop_hunt_fail_info;
	public GameObject _pop_dungeon_exit_info;
	public GameObject _pop_option;
	public GameObject _pop_tutorial;
	public GameObject _pop_exit;
	public GameObject _pop_record;

	/// <summary>
	/// Twelve tutorial pages, each with its own open and close method; OffTuto12 is the only close
	/// method among them that does more than hide its page.
	/// </summary>
	public GameObject _pop_tuto01;
	public GameObject _pop_tuto02;
	public GameObject _pop_tuto03;
	public GameObject _pop_tuto04;
	public GameObject _pop_tuto05;
	public GameObject _pop_tuto06;
	public GameObject _pop_tuto07;
	public GameObject _pop_tuto08;
	public GameObject _pop_tuto09;
	public GameObject _pop_tuto10;
	public GameObject _pop_tuto11;
	public GameObject _pop_tuto12;

	/// <summary>
	/// Two adventure views that SltNormal and SltSpecial keep mutually exclusive.
	/// </summary>
	public GameObject _adventure_normal;
	public GameObject _adventure_special;

	public GameObject _pop_review;
	public GameObject _pop_Update;
	public GameObject _pop_worker_get_item;

	public GameObject _pop_dia_use_key;
	public GameObject _pop_dia_use_dirt;
	public GameObject _pop_dia_use_avatar;
	public GameObject _pop_dia_use_cube;
	public GameObject _pop_dia_use_arti;
	public GameObject _pop_dia_use_tap_item;

	public GameObject _sale_pop;

	/// <summary>
	/// Text for the message panels, set before the panel is opened, as ExtentionDirtBtn does with
	/// _label_one_btn.
	/// </summary>
	public UILabel _label_one_btn;
	public UILabel _label_one_success_btn;
	public UILabel _label_two_btn;
	public UILabel _label_three_btn;
	public UILabel _label_hunt_fail_info;



	void Awake()
	{
		// Invoke finds OnTitle by its name string and runs it after 3 seconds of scaled time, so
		// renaming OnTitle silently stops the title from appearing.
		Invoke("OnTitle", 3f);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void OnTitle()
	{
		_pop_title.gameObject.SetActive(true);

	}

	public void OffTitle()
	{
		_pop_title.gameObject.SetActive(false);
		_pop_lobby.gameObject.SetActive(true);

		// Runs only after the lobby panel is active.
		StartHelp.Instance.StatrCheck();
	}
	public void OnSalePop()
	{	
		_sale_pop.gameObject.SetActive(true);
		// Marks a popup as open for BackBtnUtil; the matching Off methods do not clear this,
		// AllMenuClose does.
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffSalePop()
	{	
		_sale_pop.gameObject.SetActive(false);
	}

	public void OnOneBtnPop()
	{	
		_pop_one_btn.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;

	}
	
	public void OffOneBtnPop()
	{	
		_pop_one_btn.gameObject.SetActive(false);
	}

	public void OnOnesuccessBtnPop()
	{	
		_pop_one_success_btn.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffOnesuccessBtnPop()
	{	
		_pop_one_success_btn.gameObject.SetActive(false);
	}
	
	public void OnTwoBtnPop()
	{
		_pop_two_btn.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffTwoBtnPop()
	{
		_pop_two_btn.gameObject.SetActive(false);
	}
	
	public void OnThrBtnPop()
	{
		_pop_three_btn.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffThrBtnPop()
	{
		_pop_three_btn.gameObject.SetActive(false);
	}

	public void OnTapItemPop()
	{
		_pop_tap_item_info.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffTapItemPop()
	{
		_pop_tap_item_info.gameObject.SetActive(false);
	}

	public void OnWorkerItemPop()
	{
		_pop_tap_worker_info.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffWorkerItemPop()
	{
		_pop_tap_worker_info.gameObject.SetActive(false);
	}

	public void OnHuntFailPop()
	{
		_pop_hunt_fail_info.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffHuntFailPop()
	{
		_pop_hunt_fail_info.gameObject.SetActive(false);
	}

	public void OnDungeonExitPop()
	{
		_pop_dungeon_exit_info.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDungeonExitPop()
	{
		_pop_dungeon_exit_info.gameObject.SetActive(false);
	}

	public void OnOption()
	{
		_pop_option.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffOption()
	{
		_pop_option.gameObject.SetActive(false);
	}

	public void Ontuto()
	{
		_pop_tutorial.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void Offtuto()
	{
		_pop_tutorial.gameObject.SetActive(false);
	}

	public void OnExit()
	{
		_pop_exit.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffExit()
	{
		_pop_exit.gameObject.SetActive(false);
	}

	public void OnRecord()
	{
		_pop_record.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffRecord()
	{
		_pop_record.gameObject.SetActive(false);
	}

	public void OnReview()
	{
		_pop_review.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffReview()
	{
		_pop_review.gameObject.SetActive(false);
	}

	public void OnUpdate()
	{
		// Unlike most open methods, this leaves BackBtnUtil._pop_state unchanged.
		_pop_Update.gameObject.SetActive(true);
	}
	
	public void OffUpdate()
	{
		_pop_Update.gameObject.SetActive(false);
		// Closing this panel initializes Unity Ads through GameManager; because AllMenuClose calls
		// OffUpdate, every AllMenuClose runs that initialization too.
		GameManager.Instance.UnityAdsInitialize ();
	}

	public void OnWorkGet()
	{
		// Does nothing until StartHelp._state is 1, which OffTuto12 sets; it never changes
		// _pop_state.
		if (StartHelp.Instance._state == 1)
		{
			_pop_worker_get_item.gameObject.SetActive(true);
		}

	}
	
	public void OffWorkGet()
	{
		_pop_worker_get_item.gameObject.SetActive(false);
	}


	/// <summary>
	/// Each tutorial open method shows one page and sets _pop_state to 1 without hiding the page
	/// opened before it.
	/// </summary>
	public void OnTuto01()
	{
		_pop_tuto01.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto02()
	{
		_pop_tuto02.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto03()
	{
		_pop_tuto03.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto04()
	{
		_pop_tuto04.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto05()
	{
		_pop_tuto05.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto06()
	{
		_pop_tuto06.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto07()
	{
		_pop_tuto07.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto08()
	{
		_pop_tuto08.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto09()
	{
		_pop_tuto09.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto10()
	{
		_pop_tuto10.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto11()
	{
		_pop_tuto11.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	public void OnTuto12()
	{
		_pop_tuto12.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}

	public void OffTuto01()
	{
		_pop_tuto01.gameObject.SetActive(false);
	}
	public void OffTuto02()
	{
		_pop_tuto02.gameObject.SetActive(false);
	}
	public void OffTuto03()
	{
		_pop_tuto03.gameObject.SetActive(false);
	}
	public void OffTuto04()
	{
		_pop_tuto04.gameObject.SetActive(false);
	}
	public void OffTuto05()
	{
		_pop_tuto05.gameObject.SetActive(false);
	}
	public void OffTuto06()
	{
		_pop_tuto06.gameObject.SetActive(false);
	}
	public void OffTuto07()
	{
		_pop_tuto07.gameObject.SetActive(false);
	}
	public void OffTuto08()
	{
		_pop_tuto08.gameObject.SetActive(false);
	}
	public void OffTuto09()
	{
		_pop_tuto09.gameObject.SetActive(false);
	}
	public void OffTuto10()
	{
		_pop_tuto10.gameObject.SetActive(false);
	}
	public void OffTuto11()
	{
		_pop_tuto11.gameObject.SetActive(false);
	}
	public void OffTuto12()
	{
		// Ends the tutorial: marks avatar 1 as bought, selects it, shows its avatar and equipment
		// objects and refreshes the user UI. StartHelp._state is set to 1 before the save, so the
		// finished state is stored with the avatar.
		_pop_tuto12.gameObject.SetActive(false);
		
		AvatarBuy.Instance._buy_avatar_state[1] = 1;
		
		AvatarBase.Instance._avatar_select_now = 1;
		AvatarBase.Instance._avatar[1].gameObject.SetActive(true);
		AvatarBase.Instance._equip[1].gameObject.SetActive(true);
		
		MC2UserInfo.Instance.UpdateUI();

		StartHelp.Instance._state = 1;
		
		SaveManager.Instance.SaveGameData();
	}

	public void OnDiaUsekey()
	{
		_pop_dia_use_key.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDiaUsekey()
	{
		_pop_dia_use_key.gameObject.SetActive(false);
	}
	public void OnDiaUseDirt()
	{
		_pop_dia_use_dirt.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDiaUseDirt()
	{
		_pop_dia_use_dirt.gameObject.SetActive(false);
	}
	public void OnDiaUseAvatar()
	{
		_pop_dia_use_avatar.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDiaUseAvatar()
	{
		_pop_dia_use_avatar.gameObject.SetActive(false);
	}
	public void OnDiaUseCube()
	{
		_pop_dia_use_cube.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDiaUseCube()
	{
		_pop_dia_use_cube.gameObject.SetActive(false);
	}
	public void OnDiaUseArti()
	{
		_pop_dia_use_arti.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDiaUseArti()
	{
		_pop_dia_use_arti.gameObject.SetActive(false);
	}

	public void OnDiaUseTap()
	{
		_pop_dia_use_tap_item.gameObject.SetActive(true);
		BackBtnUtil.Instance._pop_state = 1;
	}
	
	public void OffDiaUseTap()
	{
		_pop_dia_use_tap_item.gameObject.SetActive(false);
	}

	public void SltNormal()
	{
			// Shows exactly one of the two adventure views; SltSpecial is the mirror case.
			_adventure_normal.gameObject.SetActive(true);
			_adventure_special.gameObject.SetActive(false);
	}

	public void SltSpecial()
	{
			_adventure_normal.gameObject.SetActive(false);
			_adventure_special.gameObject.SetActive(true);
	}

	public void AllMenuClose()
	{	

		// Stops at OffTuto11, so OffTuto12's avatar grant never runs from here, and the hunt-fail,
		// tutorial, worker-get and title panels are left as they are. The _pop_state reset and the
		// save come only after all hiding.
		OffOneBtnPop();
		OffTwoBtnPop();
		OffThrBtnPop();
		OffTapItemPop();
		OffWorkerItemPop();
		OffOnesuccessBtnPop();
		OffDungeonExitPop();
		OffOption();
		OffExit();
		OffRecord();
		OffTuto01();
		OffTuto02();
		OffTuto03();
		OffTuto04();
		OffTuto05();
		OffTuto06();
		OffTuto07();
		OffTuto08();
		OffTuto09();
		OffTuto10();
		OffTuto11();
		OffReview();
		OffUpdate();
		OffDiaUsekey();
		OffDiaUseDirt();
		OffDiaUseAvatar();
		OffDiaUseCube();
		OffDiaUseArti();
		OffDiaUseTap();
		OffSalePop();
		BackBtnUtil.Instance._pop_state = 0;
		SaveManager.Instance.SaveGameData();
	}
	
	public void PopStatePlus()
	{	
		// Writes _menu_state, which is separate from the _pop_state the popup methods use, and
		// saves; PopStateMinus sets it back to 0.
		BackBtnUtil.Instance._menu_state = 1;
		SaveManager.Instance.SaveGameData();
	}
	
	public void PopStateMinus()
	{	
		BackBtnUtil.Instance._menu_state = 0;
		SaveManager.Instance.SaveGameData();
	}

}
