/*
 * Each frame, shows each slot's inactive overlay while the player's dirt is below that worker's
 * price and hides it otherwise.
 */
using UnityEngine;

public class WorkerShowCanBuy : MonoBehaviour {

	private static WorkerShowCanBuy _instance;
		
	public static WorkerShowCanBuy Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(WorkerShowCanBuy)) as WorkerShowCanBuy;
			}
			
			return _instance;
		}
	}
	
	public GameObject[] _obj_un_active;

	void Start () {
	}

	void Update () {
		ShowBtnUi();
	}

	public void ShowBtnUi() {
		// The loop is bounded by the overlay count, so WorkerItemList's price array must be at
		// least as long.
		for(int i = 0 ; i < _obj_un_active.Length ; i++) {
			if(MC2UserInfo.Instance._have_dirt >= WorkerItemList.Instance._item_price[ i ]) {
				_obj_un_active[ i ].gameObject.SetActive(false);
			}

			if(MC2UserInfo.Instance._have_dirt < WorkerItemList.Instance._item_price[ i ]) {
				_obj_un_active[ i ].gameObject.SetActive(true);
			}
		}
	}
}
