/*
 * Runs the auto-tap gift in SkillBase slot _num_int, which defaults to 4. While that slot's state
 * is 1, Update counts its time down, shows it as minutes and seconds, and calls
 * GameTapDirtBtn.TapGetDirtBtn whenever the component's own attack timer runs out.
 */
using UnityEngine;

public class SkillGiftAuto : MonoBehaviour 
{
	private static SkillGiftAuto _instance;
	public int _num_int = 4;
	public float _atk_time = 0.067f;


	public static SkillGiftAuto Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(SkillGiftAuto)) as SkillGiftAuto;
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
			SkillBase.Instance._obj_time_ui[_num_int].gameObject.SetActive(true);
			SkillBase.Instance._skill_time[_num_int] -= Time.deltaTime;
			int _ten_left_10 = (int)SkillBase.Instance._skill_time[_num_int]/60/10;
			int _one_left_10 = (int)SkillBase.Instance._skill_time[_num_int]/60%10;
			int _ten_right_60 = (int)SkillBase.Instance._skill_time[_num_int]%60/10;
			int _one_right_60 = (int)SkillBase.Instance._skill_time[_num_int]%60%10;
			SkillBase.Instance._label_time[_num_int].text 
			= _ten_left_10.ToString()+_one_left_10.ToString()+" m : "+_ten_right_60.ToString()+_one_right_60.ToString()+" s";

			// Once the time passes -0.1, the slot goes idle and its time resets to 10 seconds,
			// ready for the next activation.
			if(SkillBase.Instance._skill_time[_num_int] <= -0.1f)
			{
				SkillBase.Instance._skill_time[_num_int] = 10;
				SkillBase.Instance._skill_state[_num_int] = 0;
				SkillBase.Instance._obj_time_ui[_num_int].gameObject.SetActive(false);
			}
			// The attack timer restarts at 0.067 s after each tap, about 15 taps per second.
			// Overshoot past zero is dropped and at most one tap happens per frame, so low frame
			// rates give fewer taps.
			_atk_time -= Time.deltaTime;
			if(_atk_time <= 0)
			{
				GameTapDirtBtn.Instance.TapGetDirtBtn();
				_atk_time = 0.067f;
			}
		}
		

	}
}
