/*
 * Sells a bundle of five swords for diamonds. BuyKey only compares the balance with the price and
 * opens either a shortage message or a confirmation popup, and buyOk carries out the deduction,
 * sword grant, success notice and save. Update calls OnOffBtn every frame, so the disabled overlay
 * always follows the current diamond balance.
 */
using UnityEngine;

public class AdventureBuyKey : MonoBehaviour {
	
	
    private static AdventureBuyKey _instance;
    public static AdventureBuyKey Instance {
        get {        
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(AdventureBuyKey)) as AdventureBuyKey;
            }
            return _instance;
       }
    }
	
	
	public int _key_buy_price;

	public GameObject _obj_unactive;
		
	void Start () {
	}
	
	void Update () {
		OnOffBtn();
	}
	
	public void BuyKey() {
		if (MC2UserInfo.Instance._have_diamond  < _key_buy_price) {
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20003);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		if (MC2UserInfo.Instance._have_diamond  >= _key_buy_price) {
			PopupPublicMsg.Instance.OnDiaUsekey();
		}
		
	}
	
	public void buyOk() {
		// Saving comes last so that the stored data already holds the lowered balance, the spend
		// record and the five added swords.
		MC2UserInfo.Instance._have_diamond -= _key_buy_price;
		GameRecord.Instance._spend_dia += _key_buy_price;
		
		AdventureSword.Instance._have_sword += 5;
		
		PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20037); 
		PopupPublicMsg.Instance.OnOnesuccessBtnPop();

		MC2UserInfo.Instance.UpdateUI();

		//저장//
		SaveManager.Instance.SaveGameData();
	
	}
	
	public void OnOffBtn() {
		if (MC2UserInfo.Instance._have_diamond < _key_buy_price) {
			// The overlay is shown exactly while the balance is below the price.
			_obj_unactive.gameObject.SetActive(true);
		} else if (MC2UserInfo.Instance._have_diamond >= _key_buy_price) {
			_obj_unactive.gameObject.SetActive(false);
		}
	}
	
}
