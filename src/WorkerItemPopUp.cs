/*
 * Opens the shared worker item popup and fills it for one slot. Every slot's skill info object is
 * hidden first, then the one matching the index is shown along with that row's sprite and name. An
 * index outside the slot range leaves all skill info hidden and the icon and name unchanged.
 */
using UnityEngine;

public class WorkerItemPopUp : MonoBehaviour {
	
	private static WorkerItemPopUp _instance;
	
	public static WorkerItemPopUp Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(WorkerItemPopUp)) as WorkerItemPopUp;
			}
			
			return _instance;
		}
	}
	
	public UISprite _sprite_icon;
	public UILabel _label_itemName;
	public GameObject[] _obj_skill_info;
	void Start () {
	}
	
	void Update () {
	
	}
	
	public void ShowPop( int _num)
	{
		PopupPublicMsg.Instance.OnWorkerItemPop();
		
		for(int i = 0 ; i < WorkerItemBase.Instance._label_tap_item_name.Length ; i++)
		{
			_obj_skill_info[ i ].gameObject.SetActive(false);
		}
		
		for(int i = 0 ; i < WorkerItemBase.Instance._label_tap_item_name.Length ; i++)
		{
			if(_num == i)
			{
            _sprite_icon.spriteName = SlXmlMgr.Instance.GetString("WorkerItem", "Sprite", 10000 + i);
				_label_itemName.text = SlXmlMgr.Instance.GetText("WorkerItem", "Name", 10000 + i);
				_obj_skill_info[ i ].gameObject.SetActive(true);
				break;
			}
		}
		
	}

}
