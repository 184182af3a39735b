/*
 * Runs a set of timed diamond rewards, where each slot moves from counting (state 0) to ready (1)
 * to collected (2). Update advances the timers of counting slots and shows them as hours, minutes
 * and seconds. GetDia pays a slot's diamonds and, once the first six slots are all collected,
 * restarts them all. UIOnOff shows the timer label, the claim button or the collected mark to
 * match each state.
 */
using UnityEngine;

public class TimeBonus : MonoBehaviour {
	
	private static TimeBonus _instance ;
	public static TimeBonus Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(TimeBonus)) as TimeBonus ;
			}
			
			return _instance ;
		}
	}

	public float [] _time ;
	public float [] _time_target ;
	public int [] _get_state ;
	public int [] _get_dia_count ;
	public GameObject [] _obj_btn ;
	public GameObject [] _obj_label ;
	public GameObject [] _obj_mark ;
	public UILabel [] _label_time ;


	void Start () {
		
	}
	
	void Update () {
		for(int i=0;i<_get_state.Length;i++)
		{
			if(_get_state[i] == 0)
			{
				_time[i] = _time[i] + Time.deltaTime ;

				// Hours wrap at a day, so 3725 seconds shows as 01 h : 02 m : 05 s.
				int temp_hour_10 = (int)_time[i]%86400/3600/10 ;
				int temp_hour = (int)_time[i]%86400/3600%10 ;
				int temp_minute_10 = (int)_time[i]%3600/60/10 ;
				int temp_minute = (int)_time[i]%3600/60%10 ;
				int temp_second_10 = (int)_time[i]%60/10;
				int temp_second = (int)_time[i]%60%10 ;
				
				_label_time[i].text =temp_hour_10.ToString()+temp_hour.ToString()+ " h : "+temp_minute_10.ToString()+temp_minute.ToString() +" m : "+ temp_second_10.ToString()+temp_second.ToString() + " s" ;

				if(_time[i] >= _time_target[i])	
				{
					_get_state[i] = 1 ; 
					// The timer is zeroed here, so the slot counts from 0 when it is later reset
					// to counting.
					_time[i] = 0 ;
					UIOnOff();
				}
			}
		}
	
	
	}

	public void GetDia(int _num)
	{
		for(int i=0;i<_get_state.Length;i++)
		{
			if(i == _num)
			{
				MC2UserInfo.Instance._have_diamond += _get_dia_count[i];
				MC2UserInfo.Instance.UpdateUI();
				_get_state[i] = 2 ;
				UIOnOff();
				
				PopupPublicMsg.Instance._label_one_success_btn.text =SlXmlMgr.Instance.GetUIText(20043);
				PopupPublicMsg.Instance.OnOnesuccessBtnPop();

			}
		}
		// Only indices 0–5 are checked, so the arrays need at least six entries.
		if(_get_state[0] == 2 && _get_state[1] == 2 && _get_state[2] == 2 && _get_state[3] == 2 && _get_state[4] == 2 && _get_state[5] == 2)
		{
			for(int i=0;i<_get_state.Length;i++)
			{
				_get_state[i] = 0 ;
				UIOnOff();
			}

		}

		// Saves after every call.
		SaveManager.Instance.SaveGameData();

	}

	public void UIOnOff()
	{
		for(int i=0;i<_get_state.Length;i++)
		{
			if(_get_state[i] == 0)
			{
				_obj_label[i].gameObject.SetActive(true);
				_obj_mark[i].gameObject.SetActive(false);
				_obj_btn[i].gameObject.SetActive(false);
			}
			
			if(_get_state[i] == 1)
			{
				_obj_label[i].gameObject.SetActive(false);
				_obj_mark[i].gameObject.SetActive(false);
				_obj_btn[i].gameObject.SetActive(true);
			}

			if(_get_state[i] == 2)
			{
				_obj_label[i].gameObject.SetActive(false);
				_obj_mark[i].gameObject.SetActive(true);
				_obj_btn[i].gameObject.SetActive(false);
			}

		}


	}

}
