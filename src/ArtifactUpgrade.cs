/*
 * Raises an artifact's level for soul stones. UpgradeCube reads the level cap and base price for
 * the index from the Artifact table, then reports the cap, reports a shortage, or pays and tries
 * the upgrade. The outcome notice is scheduled 2.5 seconds later through Invoke by method name, so
 * SuccessUpgrade and FailUpgrade must keep their names.
 */
using UnityEngine;

public class ArtifactUpgrade : MonoBehaviour {
	
    private static ArtifactUpgrade _instance;
    public static ArtifactUpgrade Instance {
        get {       
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(ArtifactUpgrade)) as ArtifactUpgrade;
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
	
	
	public void UpgradeCube(int _num) {
		int _lev = SlXmlMgr.Instance.GetInt("Artifact", "MaxLv", 10000 + _num);
		// The cost scales with the current level: a base UpPrice of 100 at level 4 costs 400.
		long _price = SlXmlMgr.Instance.GetLong("Artifact", "UpPrice", 10000 + _num) * ArtifactBase.Instance._level[_num];
		
		if (ArtifactBase.Instance._level[_num] == _lev) {
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20005);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		
		if (ArtifactBase.Instance._level[_num] < _lev && MC2UserInfo.Instance._have_soul_stone < _price) {
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20002);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		
		if (ArtifactBase.Instance._level[_num] < _lev && MC2UserInfo.Instance._have_soul_stone >= _price) {
			
			for (int i = 0; i < _effect.Length; i++) {
				if (_num == i) {
					// Only the effect prefab at the chosen index is spawned, and it is removed
					// after 3 seconds.
					GameObject _effect_ins = Instantiate(_effect[i]) as GameObject;
					Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
					_effect_ins.transform.parent = _parents.transform;
					_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
					_effect_ins.transform.localScale = _effect_ins_scale;
					
					Destroy(_effect_ins, 3.0f);
				}
			}
			
			MC2UserInfo.Instance._have_soul_stone -= _price;
			GameRecord.Instance._spend_soul += _price;
			
			// Up to level 125 the upgrade always succeeds, so level 125 still becomes 126; beyond
			// that, success is random.
			if (ArtifactBase.Instance._level[_num] <= 125) {
				ArtifactBase.Instance._level[_num] += 1;
				Invoke("SuccessUpgrade", 2.5f);
			} else if (ArtifactBase.Instance._level[_num] > 125) {
				// Range(0, 4) yields 0 to 3: values 0, 1 and 2 succeed and 3 fails, a three in
				// four chance, and the soul stones are spent either way.
				int _rand_num = Random.Range(0, 4);
				
				if (_rand_num >= 0 && _rand_num <= 2) {
					ArtifactBase.Instance._level[_num] += 1;
					Invoke("SuccessUpgrade", 2.5f);
				} else if (_rand_num > 2) {
					GameRecord.Instance._total_fail_artifact++;
					Invoke("FailUpgrade", 2.5f);
				}
			}
			MC2UserInfo.Instance.UpdateUI();
		}
		
		ArtifactBase.Instance.SetArtiState();
		MC2UserInfo.Instance.UpdateUI();
	}
	
	public void SuccessUpgrade() {
		PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20023);
		PopupPublicMsg.Instance.OnOnesuccessBtnPop();
		
		ArtifactBase.Instance.SetArtiState();
		MC2UserInfo.Instance.UpdateUI();
	}
	
	public void FailUpgrade() {
		PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20024);
		PopupPublicMsg.Instance.OnOneBtnPop();
	}
}
