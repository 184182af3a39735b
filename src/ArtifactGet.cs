/*
 * Grants the five artifacts when their conditions are met. The first is granted once the adventure
 * floor reaches _arti01_val. Each of the others counts calls to its GetAritifact method, shows the
 * count on a label and is granted when the count reaches its target. A grant spawns the matching
 * effect under _obj_get_effect_parents, sets _have_state to 1 and refreshes the lock icons through
 * GetShowUI, which Start also calls to restore the saved view.
 */
using UnityEngine;

public class ArtifactGet : MonoBehaviour {
	
    private static ArtifactGet _instance;
    public static ArtifactGet Instance {
        get {       
            if(_instance == null) {
                _instance = FindObjectOfType(typeof(ArtifactGet)) as ArtifactGet;
            }
            return _instance;
       }
    }

	void Start () {
		GetShowUI();
	}
	
	void Update () {
	}
	
	public GameObject[] _obj_get_effect;
	public GameObject _obj_get_effect_parents;
	
	/// <summary>
	/// These are parallel arrays indexed like ArtifactBase._have_state, and GetShowUI reads them up
	/// to that array's length.
	/// </summary>
	public GameObject[] _obj_unlock;
	public GameObject[] _obj_lock;
	
	//01.복호의 명패	
	public int _arti01_val;
	
	//02.검은도미노
	public int _arti02_val;
	/// <summary>
	/// Each _val field is a running count, and its _val_target is the count needed for the grant.
	/// </summary>
	public int _arti02_val_target;
	public UILabel _label_arti02_val;
	
	//03.모선의 나침반
	public int _arti03_val;
	public int _arti03_val_target;
	public UILabel _label_arti03_val;
	
	//04.731번 게이트의 조각
	public int _arti04_val;
	public int _arti04_val_target;
	public UILabel _label_arti04_val;

	//05.붉은 도화선
	public int _arti05_val;
	public int _arti05_val_target;
	public UILabel _label_arti05_val;
	
	
	public void GetAritifact01() {
		int _num = 0;
		
		// Index 0 is granted only while _have_state is still 0, so repeated calls after the grant
		// spawn no more effects.
		if (ArtifactBase.Instance._have_state[_num] == 0  & AdventureMonsterEnter.Instance._floor >= _arti01_val) {
			GameObject _effect_ins = Instantiate(_obj_get_effect[_num]) as GameObject;
			// The local scale is kept across the reparent, because setting transform.parent
			// preserves the world scale instead.
			Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
			_effect_ins.transform.parent = _obj_get_effect_parents.transform;
			_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
			_effect_ins.transform.localScale = _effect_ins_scale;
			
			ArtifactBase.Instance._have_state[_num] = 1;
			GetShowUI();
		}
		
		if (_arti01_val > _arti01_val + 10) {
			_arti01_val = 500;
		}
	}
	
	
	public void GetAritifact02() {
		int _num = 1;
		
        // The counter rises on every call, even after the artifact is held, and the label is
        // updated at once.
        _arti02_val++;
        _label_arti02_val.text = _arti02_val.ToString();
        
        if (ArtifactBase.Instance._have_state[_num] == 0  & _arti02_val >= _arti02_val_target) {
			GameObject _effect_ins = Instantiate(_obj_get_effect[_num]) as GameObject;
			Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
			_effect_ins.transform.parent = _obj_get_effect_parents.transform;
			_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
			_effect_ins.transform.localScale = _effect_ins_scale;
			
			ArtifactBase.Instance._have_state[_num] = 1;
			GetShowUI();
		}
		// Once the count passes the target by more than 10, the target jumps to 1000000; with a
		// target of 50, this happens when the count reaches 61.
		if (_arti02_val > _arti02_val_target + 10) {
			_arti02_val_target = 1000000;
		}
	}
	
	public void GetAritifact03() {
		int _num = 2;
		
        _arti03_val++;
        _label_arti03_val.text = _arti03_val.ToString();
        
        if (ArtifactBase.Instance._have_state[_num] == 0  & _arti03_val >= _arti03_val_target) {
			GameObject _effect_ins = Instantiate(_obj_get_effect[_num]) as GameObject;
			Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
			_effect_ins.transform.parent = _obj_get_effect_parents.transform;
			_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
			_effect_ins.transform.localScale = _effect_ins_scale;
			
			ArtifactBase.Instance._have_state[_num] = 1;
			GetShowUI();
		}
		if (_arti03_val > _arti03_val_target + 10) {
			_arti03_val_target = _arti03_val_target;
		}
	}
	
	public void GetAritifact04() {
		int _num = 3;
		
        _arti04_val++;
        _label_arti04_val.text = _arti04_val.ToString();
        
        if (ArtifactBase.Instance._have_state[_num] == 0  & _arti04_val >= _arti04_val_target) {
			GameObject _effect_ins = Instantiate(_obj_get_effect[_num]) as GameObject;
			Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
			_effect_ins.transform.parent = _obj_get_effect_parents.transform;
			_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
			_effect_ins.transform.localScale = _effect_ins_scale;
			
			ArtifactBase.Instance._have_state[_num] = 1;
			GetShowUI();
		}
		if (_arti04_val > _arti04_val_target + 10) {
			_arti04_val_target = _arti04_val_target;
		}
	}
	
	public void GetAritifact05() {
		int _num = 4;
		
        _arti05_val++;
        _label_arti05_val.text = _arti05_val.ToString();
        
        // Unlike the other grant methods, this one also refreshes the user info UI, both inside
        // the grant and again after it.
        if (ArtifactBase.Instance._have_state[_num] == 0  & _arti05_val >= _arti05_val_target) {
			GameObject _effect_ins = Instantiate(_obj_get_effect[_num]) as GameObject;
			Vector3 _effect_ins_scale = _effect_ins.transform.localScale;
			_effect_ins.transform.parent = _obj_get_effect_parents.transform;
			_effect_ins.transform.localPosition = new Vector3(0 ,0 ,0);
			_effect_ins.transform.localScale = _effect_ins_scale;
			
			ArtifactBase.Instance._have_state[_num] = 1;
			GetShowUI();

			MC2UserInfo.Instance.UpdateUI();
		}
		if (_arti05_val > _arti05_val_target + 10) {
			_arti05_val_target = _arti05_val_target;
		}

		MC2UserInfo.Instance.UpdateUI();
	}


	/// <summary>
	/// Only artifacts with state 1 are switched to their unlocked look; entries at 0 are left as
	/// they are, so nothing is ever locked again here.
	/// </summary>
	public void GetShowUI() {
		for (int i = 0; i < ArtifactBase.Instance._have_state.Length; i++) {
			if (ArtifactBase.Instance._have_state[i] == 1) {
				_obj_unlock[i].gameObject.SetActive(true);
				_obj_lock[i].gameObject.SetActive(false);
			}
		}
        
        // Labels are rewritten from the stored counters so they match after Start or a grant.
        _label_arti02_val.text = _arti02_val.ToString();
        _label_arti03_val.text = _arti03_val.ToString();
        _label_arti04_val.text = _arti04_val.ToString();
        _label_arti05_val.text = _arti05_val.ToString();
	}
	
}
