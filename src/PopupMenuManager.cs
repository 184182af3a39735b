/*
 * Shows and hides popup menu panels, a message panel and a pair of menu on/off objects by
 * activating their GameObjects. Opening a menu calls PopupPublicMsg's PopStatePlus and closing all
 * menus calls PopStateMinus, so opens and closes are meant to be paired. Other scripts reach it
 * through the lazily found Instance.
 */
using UnityEngine;

public class PopupMenuManager : MonoBehaviour {
	private static PopupMenuManager _instance;
	public GameObject[] _pop_menu;
	public GameObject _pop_msg;
	public GameObject _menu_group;
	public GameObject _menu_on;
	public GameObject _menu_off;

	public static PopupMenuManager Instance{
		get
		{
			if(_instance == null){
				// The scene is searched on first access and the result is cached; if none exists,
				// the search runs again on the next access.
				_instance = FindObjectOfType(typeof(PopupMenuManager)) as PopupMenuManager;
			}
			return _instance;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SelectMenuOpen(int num)
	{
		for(int i =0 ; i< _pop_menu.Length; ++i ){
			// Only the panel at index num is activated, and only then is PopStatePlus called, so
			// an out-of-range num does nothing.
			if(num == i){
				_pop_menu[i].gameObject.SetActive(true);
				PopupPublicMsg.Instance.PopStatePlus();
				if(num == 0)
				{
					PopupExtention.Instance.AllStringload();
				}
				break;
			}
		}
	}

	public void AllMenuClose()
	{
		// PopStateMinus runs once, however many panels were open.
		PopupPublicMsg.Instance.PopStateMinus();

		foreach(GameObject pop_obj in _pop_menu)
		{
			pop_obj.SetActive(false);
		}
	}

	public void OnMenuHide()
	{
		_menu_on.gameObject.SetActive(false);
		_menu_off.gameObject.SetActive(true);
	}

	public void OffMenuHide()
	{
		_menu_on.gameObject.SetActive(true);
		_menu_off.gameObject.SetActive(false);
	}

	public void OffMSG()
	{
		_pop_msg.gameObject.SetActive(false);
	}

	public void OnMSG()
	{
		_pop_msg.gameObject.SetActive(true);
	}
}
