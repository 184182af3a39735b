/*
 * Handles diamond purchases of tap items 13, 17 and 18. Each purchase needs at least its diamond
 * price and a TapItemList level (index 9, 16 or 17) of at least 25. Update refreshes a blocking
 * overlay for each item every frame. The Buy methods record the chosen item in _slt_count and open
 * a refusal popup or a diamond-use confirmation. buyOk then charges the item named by _slt_count,
 * sets its purchase flag, refreshes the UI and saves.
 */
using UnityEngine;

public class TapItemDiaLearn : MonoBehaviour 
{
	private static TapItemDiaLearn _instance;

	/// <summary>
	/// Overlays at index 0, 1 and 2 belong to items 13, 17 and 18; an active overlay blocks that
	/// item's button.
	/// </summary>
	public GameObject[] _obj_un_active;

	/// <summary>
	/// Holds the item last chosen by a Buy method. If it is any other value, buyOk charges nothing
	/// but still runs the refresh, the success popup and the save.
	/// </summary>
	public int _slt_count = 0;
	
	public int _13_price;
	
	public int _17_price;
	
	public int _18_price;

	public static TapItemDiaLearn Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(TapItemDiaLearn)) as TapItemDiaLearn;
			}
			return _instance;
		}	
			
	} 

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		ShowBtn13Ui ();
		ShowBtn17Ui ();
		ShowBtn18Ui ();
	}
	
	public void ShowBtn13Ui()
	{
		// The two checks are exact complements, so only one branch runs. For example, 500
		// diamonds, a price of 300 and level 24 show the overlay.
		if( MC2UserInfo.Instance._have_diamond >= _13_price 
		   && TapItemList.Instance._item_level[9] >= 25
		   )
		{
			_obj_un_active[0].gameObject.SetActive(false);
		}
		
		if( MC2UserInfo.Instance._have_diamond < _13_price 
		   || TapItemList.Instance._item_level[9] < 25
		   )
		{
			_obj_un_active[0].gameObject.SetActive(true);
		}
	}
	
	public void ShowBtn17Ui()
	{
		if( MC2UserInfo.Instance._have_diamond >= _17_price 
		   && TapItemList.Instance._item_level[16] >= 25
		   )
		{
			_obj_un_active[1].gameObject.SetActive(false);
		}
		
		if( MC2UserInfo.Instance._have_diamond < _17_price 
		   || TapItemList.Instance._item_level[16] < 25
		   )
		{
			_obj_un_active[1].gameObject.SetActive(true);
		}
	}
	
	public void ShowBtn18Ui()
	{
		if( MC2UserInfo.Instance._have_diamond >= _18_price 
		   && TapItemList.Instance._item_level[17] >= 25
		   )
		{
			_obj_un_active[2].gameObject.SetActive(false);
		}
		
		if( MC2UserInfo.Instance._have_diamond < _18_price 
		   || TapItemList.Instance._item_level[17] < 25
		   )
		{
			_obj_un_active[2].gameObject.SetActive(true);
		}
	}
	
	
	public void Buy13Tap()
	{
		
		// This is set before the checks, so a later buyOk charges this item.
		_slt_count =13;
		if( MC2UserInfo.Instance._have_diamond < _13_price
		   || TapItemList.Instance._item_level[9] < 25)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20056);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		
		
		if( MC2UserInfo.Instance._have_diamond >= _13_price
		   && TapItemList.Instance._item_level[9] >= 25)
		{
			// No diamonds are taken here; buyOk takes them.
			PopupPublicMsg.Instance.OnDiaUseTap();
		}
	}
	
	public void Buy17Tap()
	{
		
		_slt_count =17;
		if( MC2UserInfo.Instance._have_diamond < _17_price
		   || TapItemList.Instance._item_level[16] < 25)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20057);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		
		
		if( MC2UserInfo.Instance._have_diamond >= _17_price
		   && TapItemList.Instance._item_level[16] >= 25)
		{
			PopupPublicMsg.Instance.OnDiaUseTap();
		}
	}
	
	public void Buy18Tap()
	{
		
		_slt_count =18;
		if( MC2UserInfo.Instance._have_diamond < _18_price
		   || TapItemList.Instance._item_level[17] < 25)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20058);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		
		
		if( MC2UserInfo.Instance._have_diamond >= _18_price
		   && TapItemList.Instance._item_level[17] >= 25)
		{
			PopupPublicMsg.Instance.OnDiaUseTap();
		}
	}

	/// <summary>
	/// Price and level are not rechecked here, so this relies on the checks made when the Buy
	/// method ran.
	/// </summary>
	public void buyOk()
	{
		if(_slt_count == 13)
		{
			MC2UserInfo.Instance._have_diamond -= _13_price;
			GameRecord.Instance._spend_dia += _13_price;
			TapItemBase.Instance._buy_state_13 = 1;
		}
		
		if(_slt_count == 17)
		{
			MC2UserInfo.Instance._have_diamond -= _17_price;
			GameRecord.Instance._spend_dia += _17_price;
			TapItemBase.Instance._buy_state_17 = 1;
		}
		
		if(_slt_count == 18)
		{
			MC2UserInfo.Instance._have_diamond -= _18_price;
			GameRecord.Instance._spend_dia += _18_price;
			TapItemBase.Instance._buy_state_18 = 1;
		}
		
		// Diamonds and the flag are updated first, so the learned-item view, the success popup,
		// the user info display and the save all reflect the purchase.
		TapitemLearnShow.Instance.ShowUI();
		SuccessBuy();
		MC2UserInfo.Instance.UpdateUI();			
		SaveManager.Instance.SaveGameData();
		
	}
	
	public void SuccessBuy()
	{
		PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20054);
		PopupPublicMsg.Instance.OnOnesuccessBtnPop();
	}
	
	
}
