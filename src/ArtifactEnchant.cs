/*
 * Rerolls an artifact's enchant value for diamonds. EnchantArti checks the balance for the chosen
 * index and, if it suffices, stores that index in _slt_num and opens a confirmation popup. buyOk
 * reads _slt_num back, so it depends on EnchantArti having run first. It then spends the diamonds,
 * rolls the new value and shows the success notice 2.5 seconds later.
 */
using UnityEngine;

public class ArtifactEnchant : MonoBehaviour {
    private static ArtifactEnchant _instance;
    public static ArtifactEnchant Instance {
        get {        
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(ArtifactEnchant)) as ArtifactEnchant;
            }
            return _instance;
       }
    }

	void Start () {
	}
	
	void Update () {
	}

	public GameObject _parents;
	public GameObject[] _effect;
	public int _slt_num;

	public void EnchantArti(int _num) {
		// The price row is 10000 plus the index, so index 2 reads EcPrice from row 10002.
		long _price = SlXmlMgr.Instance.GetLong("Artifact", "EcPrice", 10000 + _num);
		if (MC2UserInfo.Instance._have_diamond  < _price) {
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20003);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		if (MC2UserInfo.Instance._have_diamond  >= _price) {
			_slt_num = _num;
			PopupPublicMsg.Instance.OnDiaUseArti();
		}
		
		ArtifactBase.Instance.SetArtiState();
		MC2UserInfo.Instance.UpdateUI();
	}
	
	public void buyOk() {
		
		long _price = SlXmlMgr.Instance.GetLong("Artifact", "EcPrice", 10000 + _slt_num);

		for (int i = 0; i < _effect.Length; i++) {
			if (_slt_num == i) {
				GameObject _effect_ins = Instantiate(_effect[i]) as GameObject;
				// Assigning transform.parent keeps the world transform, so the local scale is
				// saved first and restored after reparenting.
				Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
				_effect_ins.transform.parent = _parents.transform;
				_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
				_effect_ins.transform.localScale = _effect_ins_scale;
				Destroy(_effect_ins, 3.0f);
			}
		}

		MC2UserInfo.Instance._have_diamond -= _price;
		GameRecord.Instance._spend_dia += _price;
		
		for (int i = 0; i < _effect.Length; i++) {
			if (_slt_num == i) {
				ArtifactBase.Instance._state_enchant_count[i] = 0;
				
				// Random.Range with ints excludes the upper bound, so the new value lies between 1
				// and level+4; at level 3 it is 1 to 7.
				int _rand_num = Random.Range(1, ArtifactBase.Instance._level[i] + 5);
				
				ArtifactBase.Instance._state_enchant_count[i] = _rand_num;
				Debug.Log(ArtifactBase.Instance._state_enchant_count[i]);
			}
		}
		// The 2.5 second delay lets the effect, destroyed at 3 seconds, play before the notice
		// appears; Invoke finds SuccessUpgrade by name, so the method must keep that name.
		Invoke("SuccessUpgrade", 2.5f);

		ArtifactBase.Instance.SetArtiState();
		MC2UserInfo.Instance.UpdateUI();
	}
	
	public void SuccessUpgrade() {
		PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20025);
		PopupPublicMsg.Instance.OnOnesuccessBtnPop();
		
		ArtifactBase.Instance.SetArtiState();
		MC2UserInfo.Instance.UpdateUI();
	}
	
}
