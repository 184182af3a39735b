/*
 * Runs the fever skill in SkillBase slot _num_int. IvokeFeverTime counts calls toward a threshold
 * that cube and artifact bonuses lower, filling a gauge as it goes, and starts the skill once the
 * threshold is reached. While the slot's state is 1, Update counts its time down each frame, shows
 * the timer and fever effect, and resets the slot when time runs out. FeverDMG recomputes the tap
 * damage values on GameTapDirtBtn while slot 0 is active.
 */
using UnityEngine;

public class SkillFeverTime : MonoBehaviour 
{
	private static SkillFeverTime _instance;
	public int _num_int = 0;
	public int _invok_count;
	public int _invok_target_count;
	public int _fever_dmg_percent;
	public GameObject _obj_fever_effect;
	public UISlider _gage;



	public static SkillFeverTime Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(SkillFeverTime)) as SkillFeverTime;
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
			_obj_fever_effect.gameObject.SetActive(true);
			// The digits come from the truncated whole seconds. For example, 75.4 s becomes 75,
			// giving minutes 75/60 = 1 ("01") and seconds 75%60 = 15 ("15"), shown as "01 m : 15
			// s".
			int _ten_left_10 = (int)SkillBase.Instance._skill_time[_num_int]/60/10;
			int _one_left_10 = (int)SkillBase.Instance._skill_time[_num_int]/60%10;
			int _ten_right_60 = (int)SkillBase.Instance._skill_time[_num_int]%60/10;
			int _one_right_60 = (int)SkillBase.Instance._skill_time[_num_int]%60%10;
			SkillBase.Instance._label_time[0].text 
			= _ten_left_10.ToString()+_one_left_10.ToString()+" m : "+_ten_right_60.ToString()+_one_right_60.ToString()+" s";

			// The end test uses -0.1 rather than 0, so the label reads "00 m : 00 s" briefly
			// before the slot resets. The time then goes back to 20 seconds for the next
			// activation.
			if(SkillBase.Instance._skill_time[_num_int] <= -0.1f)
			{
				SkillBase.Instance._skill_time[_num_int] = 20;
				SkillBase.Instance._skill_state[_num_int] = 0;
				SkillBase.Instance._obj_time_ui[_num_int].gameObject.SetActive(false);
				_obj_fever_effect.gameObject.SetActive(false);
			}	
		}
	}


	public void IvokeFeverTime()
	{
		// Effective threshold example: a target of 30, a cube reduction of 5 and artifact entry 5
		// at 3 give 22 calls needed.
		int _state_inc =  _invok_target_count - CubeAddState.Instance._cube_state_fever_down_count -
			ArtifactBase.Instance._real_state_count[5];
		if(SkillBase.Instance._skill_state[_num_int] == 0)
		{
			_invok_count ++;
			// The gauge divides by the lowered threshold, so it is full at the moment fever starts.
			_gage.value = (float)_invok_count/(float)_state_inc;
			// On reaching the threshold, a start banner is spawned at the parent's centre for two
			// seconds. The slot is activated, the count is reset, and the fever record and
			// artifact check are updated.
			if(_invok_count >= _state_inc)
			{
				GameObject obj = Instantiate(SkillBase.Instance._obj_start_ui[0]) as GameObject;
				Vector3 _vector = obj.transform.localScale;
				obj.transform.parent = SkillBase.Instance._obj_start_parent.transform;
				obj.transform.localPosition = new Vector3(0,0,0);
				obj.transform.localScale = _vector;
				GameObject.Destroy(obj,2);

				SkillBase.Instance._skill_state[_num_int] = 1;	
				_invok_count = 0;
				GameRecord.Instance._fever_count ++;
				ArtifactGet.Instance.GetAritifact05();
			}
		}

		// Calls made while fever is active, including the one that just started it, keep the count
		// at zero, so counting restarts from zero once fever ends.
		if(SkillBase.Instance._skill_state[_num_int] == 1)
		{
			_invok_count = 0;
		}
			
	}
	public void FeverDMG()
	{
			// The bonus percent is the component's own fever percentage plus the cube bonus.
			int _state_inc =  _fever_dmg_percent + CubeAddState.Instance._cube_state_fever_dmg_pecent;


		if(SkillBase.Instance._skill_state[0] == 1)
		{
			// This reads the current _real_tap_dirt itself, so repeated calls during fever build
			// on the previous result. For example, base 100, current 100 and bonus 50 give 100 +
			// 100*50/100 = 150.
			GameTapDirtBtn.Instance._real_tap_dirt = MC2UserInfo.Instance._tap_get_dirt + 
				GameTapDirtBtn.Instance._real_tap_dirt*_state_inc/100;
			


		// Critical damage adds the user's critical percent and only the component's own fever
		// percent, without the cube bonus. For example, base 100, critical 150 and fever 50 give
		// 100 + 100*200/100 = 300.
		GameTapDirtBtn.Instance._real_tap_cri_dirt = 
			MC2UserInfo.Instance._tap_get_dirt+
				MC2UserInfo.Instance._tap_get_dirt*
				(MC2UserInfo.Instance._tap_critical_dmg_percent+_fever_dmg_percent)/100;
		}

		if(SkillBase.Instance._skill_state[0] == 0)
		{
			GameTapDirtBtn.Instance._real_tap_cri_dirt  *= 1;
		}
	}
	
}
