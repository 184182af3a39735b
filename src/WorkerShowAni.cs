/*
 * Each frame, updates each worker slot's visuals. The worker animation is switched on once the
 * level is above 0 and is never switched off here. The level-up marker follows whether dirt covers
 * the current price. Both fire effects follow skill state 1.
 */
using UnityEngine;

public class WorkerShowAni : MonoBehaviour {

	private static WorkerActiveSkill _instance;
		
	public static WorkerActiveSkill Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(WorkerActiveSkill)) as WorkerActiveSkill;
			}
			
			return _instance;
		}
	}

	public GameObject[] _obj_worker_ani;
	public GameObject[] _obj_worker_can_level_up;
	public GameObject[] _obj_worker_fire01;
	public GameObject[] _obj_worker_fire02;

	void Start () {
	}

	void Update () {
		ShowAni();
	}

	public void ShowAni() {
		for(int i = 0 ; i < WorkerItemBase.Instance._label_tap_item_name.Length ; i++) {
			if(WorkerItemList.Instance._item_level[ i ] > 0) {
				_obj_worker_ani[ i ].gameObject.SetActive(true);
		   }
		}

		// The two marker loops split on a strict less-than test and a greater-or-equal test, so
		// each slot ends the frame with its marker either on or off.
		for(int i = 0 ; i < WorkerItemBase.Instance._label_tap_item_name.Length ; i++) {
			if(MC2UserInfo.Instance._have_dirt < WorkerItemList.Instance._item_price[ i ]) {
				_obj_worker_can_level_up[ i ].gameObject.SetActive(false);
			}
		}

		for(int i = 0 ; i < WorkerItemBase.Instance._label_tap_item_name.Length ; i++) {
			if(MC2UserInfo.Instance._have_dirt >= WorkerItemList.Instance._item_price[ i ]) {
				_obj_worker_can_level_up[ i ].gameObject.SetActive(true);
			}
		}

		for(int i = 0 ; i < WorkerItemBase.Instance._label_tap_item_name.Length ; i++) {
			// A skill state other than 0 or 1 leaves both fire effects as they were.
			if(SkillBase.Instance._skill_state[ 1 ] == 0) {
				_obj_worker_fire01[ i ].gameObject.SetActive(false);
				_obj_worker_fire02[ i ].gameObject.SetActive(false);
			}

			if(SkillBase.Instance._skill_state[ 1 ] == 1) {
				_obj_worker_fire01[ i ].gameObject.SetActive(true);
            _obj_worker_fire02[ i ].gameObject.SetActive(true);
			}
		}
	}
}
