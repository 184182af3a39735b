/*
 * Each frame, switches worker slots 1 to 13 from their "not learnable" object to their "learnable"
 * object once a condition holds. Slots 1 to 7 need a minimum dirt-from-tapping value, and all but
 * slot 1 also need a best gate state or a best adventure floor. Slots 8 to 13 open when their
 * matching flag field equals 1. Slot 0 is not touched here, and nothing here switches a slot back
 * once it has opened.
 */
using UnityEngine;

public class WorkerLearnShow : MonoBehaviour {

	private static WorkerLearnShow _instance;
	
	public static WorkerLearnShow Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(WorkerLearnShow)) as WorkerLearnShow;
			}
			
			return _instance;
		}
	}

	public GameObject[] _obj_can_learn;
	public GameObject[] _obj_not_learn;
	/// <summary>
	/// These flags open slots 8 to 13 in declaration order; only the value 1 counts.
	/// </summary>
	public int _state_golden_slime;
	public int _state_death_pumpkin;
	public int _state_fire_sprit;
	public int _state_dark_elf;
	public int _state_goblin;
	public int _state_devil_santa;

	void Start () {
	}
	
	void Update () {
		ShowUI();
	}

	public void ShowUI() {
      // Both object arrays need at least 14 entries, since indices up to 13 are used.
      if(MC2UserInfo.Instance._tap_get_dirt >= 200) {
		   _obj_can_learn[ 1 ].gameObject.SetActive(true);
		   _obj_not_learn[ 1 ].gameObject.SetActive(false);
      }

		if(MC2UserInfo.Instance._tap_get_dirt >= 650 && AdventureBase.Instance._best_gate_state >= 2) {
			_obj_can_learn[ 2 ].gameObject.SetActive(true);
			_obj_not_learn[ 2 ].gameObject.SetActive(false);
		}

      if(MC2UserInfo.Instance._tap_get_dirt >= 1900 && AdventureBase.Instance._best_gate_state >= 3) {
         _obj_can_learn[ 3 ].gameObject.SetActive(true);
         _obj_not_learn[ 3 ].gameObject.SetActive(false);
      }

      // Slots 4 and 7 test the best adventure floor (100 and 160) instead of the gate state.
      if(MC2UserInfo.Instance._tap_get_dirt >= 5350 && AdventureMonsterEnter.Instance._best_floor >= 100) {
			_obj_can_learn[ 4 ].gameObject.SetActive(true);
			_obj_not_learn[ 4 ].gameObject.SetActive(false);
      }

		if(MC2UserInfo.Instance._tap_get_dirt >= 14850 && AdventureBase.Instance._best_gate_state >= 4) {
			_obj_can_learn[ 5 ].gameObject.SetActive(true);
			_obj_not_learn[ 5 ].gameObject.SetActive(false);
      }

		if(MC2UserInfo.Instance._tap_get_dirt >= 41000 && AdventureBase.Instance._best_gate_state >= 5) {
         _obj_can_learn[ 6 ].gameObject.SetActive(true);
         _obj_not_learn[ 6 ].gameObject.SetActive(false);
		}

		if(MC2UserInfo.Instance._tap_get_dirt >= 112950 && AdventureMonsterEnter.Instance._best_floor >= 160) {
         _obj_can_learn[ 7 ].gameObject.SetActive(true);
         _obj_not_learn[ 7 ].gameObject.SetActive(false);
		}

		if(_state_golden_slime == 1) {
         _obj_can_learn[ 8 ].gameObject.SetActive(true);
         _obj_not_learn[ 8 ].gameObject.SetActive(false);
		}

		if(_state_death_pumpkin == 1) {
         _obj_can_learn[ 9 ].gameObject.SetActive(true);
         _obj_not_learn[ 9 ].gameObject.SetActive(false);
		}

      if(_state_fire_sprit == 1) {
         _obj_can_learn[ 10 ].gameObject.SetActive(true);
         _obj_not_learn[ 10 ].gameObject.SetActive(false);
      }

		if(_state_dark_elf == 1) {
         _obj_can_learn[ 11 ].gameObject.SetActive(true);
         _obj_not_learn[ 11 ].gameObject.SetActive(false);
      }

      if(_state_goblin == 1) {
         _obj_can_learn[ 12 ].gameObject.SetActive(true);
         _obj_not_learn[ 12 ].gameObject.SetActive(false);
      }

		if(_state_devil_santa == 1) {
         _obj_can_learn[ 13 ].gameObject.SetActive(true);
         _obj_not_learn[ 13 ].gameObject.SetActive(false);
		}
	}
}
