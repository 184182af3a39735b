/*
 * Every frame, toggles the per-artifact diamond and soul stone button objects against the player's
 * balances. Each one is shown only while the balance is below that artifact's enchant or upgrade
 * price.
 */
using UnityEngine;

public class ArtifactShowCanBuy : MonoBehaviour {
	
    private static ArtifactShowCanBuy _instance;
    public static ArtifactShowCanBuy Instance {
        get {       
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(ArtifactShowCanBuy)) as ArtifactShowCanBuy;
            }
            return _instance;
       }
    }


	void Start () {
	}
	
	void Update () {
		ShowBtnUi();
	}
	
	public GameObject[] _obj_dia_btn;
	public GameObject[] _obj_soul_btn;
	
	
	
	public void ShowBtnUi() {
		// The loop is bounded by _have_state's length, so the price and button arrays must be at
		// least that long.
		for (int i = 0; i < ArtifactBase.Instance._have_state.Length; i++) {
			if (MC2UserInfo.Instance._have_diamond >= ArtifactBase.Instance._echant_price[i]) {
				_obj_dia_btn[i].gameObject.SetActive(false);
			}
			if (MC2UserInfo.Instance._have_diamond < ArtifactBase.Instance._echant_price[i]) {
				_obj_dia_btn[i].gameObject.SetActive(true);
			}
		}
		
		
		for (int i = 0; i < ArtifactBase.Instance._have_state.Length; i++) {
			if (MC2UserInfo.Instance._have_soul_stone >= ArtifactBase.Instance._up_price[i]) {
				_obj_soul_btn[i].gameObject.SetActive(false);
			}
			if (MC2UserInfo.Instance._have_soul_stone < ArtifactBase.Instance._up_price[i]) {
				_obj_soul_btn[i].gameObject.SetActive(true);
			}
		}
	}
	
}
