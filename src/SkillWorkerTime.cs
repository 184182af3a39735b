/*
 * Runs the worker skill in SkillBase slot _num_int, which defaults to 1. Start loads the slot's
 * first duration. IvokeWorkerTime counts calls toward a threshold lowered by cube and artifact
 * bonuses, fills a gauge, and starts the skill when the threshold is reached. Update then counts
 * the time down, shows it, and idles the slot when it runs out. WorkerItemList.LoadAllState is
 * called both when the skill starts and when it ends.
 */
using UnityEngine;

public class SkillWorkerTime : MonoBehaviour 
{
	private static SkillWorkerTime _instance;
	public int _invok_count;
	public int _invok_target_count;
	public int _num_int = 1;
	public UISlider _gage;


	public static SkillWorkerTime Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(SkillWorkerTime)) as SkillWorkerTime;
			}
			return _instance;
		}	
			
	} 
	
	// Use this for initialization
	void Start () 
	{
			Debug.Log("Start 03" );
		// The XML row id is 10000 plus the slot, for example 10001 for slot 1. Artifact entry 7
		// adds to the duration.
		SkillBase.Instance._skill_time[_num_int] = 
			SlXmlMgr.Instance.GetInt("WorkerSkill","UseTime",10000+_num_int) + ArtifactBase.Instance._real_state_count[7]; 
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

			if(SkillBase.Instance._skill_time[_num_int] <= -0.1f)
			{
				// After the first run, the duration is 20 plus artifact entry 7 rather than the
				// XML value. For example, entry 7 at 5 gives 25 seconds.
				SkillBase.Instance._skill_time[_num_int] = 20
					+ArtifactBase.Instance._real_state_count[7];
				SkillBase.Instance._skill_state[_num_int] = 0;
				WorkerItemList.Instance.LoadAllState();
				SkillBase.Instance._obj_time_ui[_num_int].gameObject.SetActive(false);
			}
		}

	}


	public void IvokeWorkerTime()
	{
		// Example: a target of 40, a cube reduction of 4 and artifact entry 6 at 6 give 30 calls
		// needed, and the gauge shows count/30.
		int _state_inc =  _invok_target_count - CubeAddState.Instance._cube_state_worker_down_count - 
			ArtifactBase.Instance._real_state_count[6];
		if(SkillBase.Instance._skill_state[_num_int] == 0)
		{
			_invok_count ++;
			_gage.value = (float)_invok_count/(float)_state_inc;
			if(_invok_count >= _state_inc)
			{
				GameObject obj = Instantiate(SkillBase.Instance._obj_start_ui[1]) as GameObject;
				Vector3 _vector = obj.transform.localScale;
				obj.transform.parent = SkillBase.Instance._obj_start_parent.transform;
				obj.transform.localPosition = new Vector3(0,0,0);
				obj.transform.localScale = _vector;
				GameObject.Destroy(obj,2);
				
				SkillBase.Instance._skill_state[_num_int] = 1;	
				// Worker states are reloaded once the slot is already marked active.
				WorkerItemList.Instance.LoadAllState();
				_invok_count = 0;
				ArtifactGet.Instance.GetAritifact03();
				GameRecord.Instance._worker_count ++;
			}
		}
		
		// Calls made while the skill is active keep the count at zero, including the call that
		// started it.
		if(SkillBase.Instance._skill_state[_num_int] == 1)
		{
			_invok_count = 0;
		}
		
	}
}
