/*
 * Runs the power gift in SkillBase slot _num_int, which defaults to 2. While the slot is active,
 * Update holds _up_count at 3, counts the slot's time down and shows it. Once the time passes
 * -0.1, it idles the slot, resets its time to 10 seconds and puts _up_count back to 1.
 */
using UnityEngine;

public class SkillGiftPower : MonoBehaviour 
{
	private static SkillGiftPower _instance;
	public int _num_int = 2;
	/// <summary>
	/// Multiplier value that is 1 while the slot is idle and 3 while it is active.
	/// </summary>
	public long _up_count = 1;


	public static SkillGiftPower Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(SkillGiftPower)) as SkillGiftPower;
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
		if(SkillBase.Instance._skill_state[_num_int] == 1)

		{
			// This is reassigned on every active frame, so it holds 3 for the whole duration.
			_up_count = 3;
			SkillBase.Instance._obj_time_ui[_num_int].gameObject.SetActive(true);
			SkillBase.Instance._skill_time[_num_int] -= Time.deltaTime;
			int _ten_left_10 = (int)SkillBase.Instance._skill_time[_num_int]/60/10;
			int _one_left_10 = (int)SkillBase.Instance._skill_time[_num_int]/60%10;
			int _ten_right_60 = (int)SkillBase.Instance._skill_time[_num_int]%60/10;
			int _one_right_60 = (int)SkillBase.Instance._skill_time[_num_int]%60%10;
			SkillBase.Instance._label_time[_num_int].text 
			= _ten_left_10.ToString()+_one_left_10.ToString()+" m : "+_ten_right_60.ToString()+_one_right_60.ToString()+" s";

			if(SkillBase.Instance._skill_time[_num_int] <= -0.1f)
			{
				SkillBase.Instance._skill_time[_num_int] = 10;
				SkillBase.Instance._skill_state[_num_int] = 0;
				SkillBase.Instance._obj_time_ui[_num_int].gameObject.SetActive(false);
				_up_count = 1;
			}
		}

	}
}
