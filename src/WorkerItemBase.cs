/*
 * Each frame, counts down a separate hit timer for every worker slot with a nonzero level. When a
 * timer runs out, it resets the timer from the table's attack speed and applies that worker's
 * current attack. The attack goes either to the player's dirt or to the adventure monster's
 * health, depending on the adventure state. Levels and attack values come from WorkerItemList,
 * which Start loads before any of this runs. After the slot loop, all fourteen per-worker active
 * skill methods are called every frame.
 */
using UnityEngine;

public class WorkerItemBase : MonoBehaviour {
	private static WorkerItemBase _instance;
	
	public static WorkerItemBase Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(WorkerItemBase)) as WorkerItemBase;
			}
			
			return _instance;
		}
	}
	
	public UILabel[] _label_tap_item_name;
	public UILabel[] _label_tap_item_price;
	public UILabel[] _label_tap_item_atk;
	public UILabel[] _label_tap_item_atk_speed;
	public UILabel[] _label_tap_item_current_atk;
	public UILabel[] _label_tap_item_level;
   /// <summary>
   /// WorkerItemList writes these values: 10 once a worker reaches level 10, and 11 from level 200.
   /// </summary>
   public int[] _skill_learn_state;
	
   /// <summary>
   /// Seconds left until each slot's next hit. Entries start at zero, so a leveled worker strikes
   /// on its first frame. The array has 14 entries, so the label arrays that bound the loop must
   /// not be longer.
   /// </summary>
   [HideInInspector]
   public float[] _worker_time_check = new float[14];

	void Start() {
		Debug.Log("Start 04");
		StartCall();
	}

   public void StartCall() {
      WorkerItemList.Instance.LoadAllState();
      WorkerActiveSkill.Instance.LoadCooltime();
   }
	
   void Update() {
      for (int i = 0; i < _label_tap_item_name.Length; i++) {
         if (WorkerItemList.Instance._item_level[i] != 0) {
		      _worker_time_check[ i ] -= Time.deltaTime;
		
		      if (_worker_time_check[ i ] <= 0f) {
               // The interval is in milliseconds: the table attack speed minus the artifact and
               // cube reductions. The checks below overwrite one another, so the last matching one
               // wins. With a table value of 2000, no reductions and an up count of 1, the wait is
               // 2.0 s, 1.75 s at level 100, 1.8 s with skill 1 active, and 1.55 s with both.
               float _worker_time_check_temp = SlXmlMgr.Instance.GetFloat("WorkerItem", "ATkSpeed", 10000 + i) - ArtifactBase.Instance._real_state_count[ 2 ] - CubeAddState.Instance._cube_state_worker_atk_speed;
                  _worker_time_check[i] = (_worker_time_check_temp / 1000) / SkillGiftWorker.Instance._up_count;

               if(WorkerItemList.Instance._item_level[i] >= 100) {
                  _worker_time_check[ i ] = ((_worker_time_check_temp - 250) / 1000) / SkillGiftWorker.Instance._up_count; 
               }

               if(SkillBase.Instance._skill_state[ 1 ] == 1) {
                  _worker_time_check[ i ] = ((_worker_time_check_temp - 200) / 1000) / SkillGiftWorker.Instance._up_count;
               }

               if(WorkerItemList.Instance._item_level[ i ] >= 100 && SkillBase.Instance._skill_state[ 1 ] == 1) {
                  _worker_time_check[ i ] = ((_worker_time_check_temp - 200 - 250) / 1000) / SkillGiftWorker.Instance._up_count; 
               }
		
               // State 0 adds the hit to dirt and state 1 subtracts it from monster health. Any
               // other state applies nothing, but the dirt label and tween below still run.
               if(AdventureBase.Instance._state == 0) {
                  MC2UserInfo.Instance._have_dirt += WorkerItemList.Instance._item_current_atk[ i ];
                  GameTapDirtBtn.Instance.SetHaveMaxDirt();
               } else if(AdventureBase.Instance._state == 1) {
                  AdventureMonsterEnter.Instance._monster_hp -= WorkerItemList.Instance._item_current_atk[ i ];
                  AdventureMonsterTap.Instance.MonsterHpSlider();
               }

               MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
               WorkerActiveSkill.Instance.PlayTween();
            }
         }
         
      }
      
      WorkerActiveSkill.Instance.Worker01Skill01();
      WorkerActiveSkill.Instance.Worker02Skill01();
      WorkerActiveSkill.Instance.Worker03Skill01();
      WorkerActiveSkill.Instance.Worker04Skill01();
      WorkerActiveSkill.Instance.Worker05Skill01();
      WorkerActiveSkill.Instance.Worker06Skill01();
      WorkerActiveSkill.Instance.Worker07Skill01();
      WorkerActiveSkill.Instance.Worker08Skill01();
      WorkerActiveSkill.Instance.Worker09Skill01();
      WorkerActiveSkill.Instance.Worker10Skill01();
      WorkerActiveSkill.Instance.Worker11Skill01();
      WorkerActiveSkill.Instance.Worker12Skill01();
      WorkerActiveSkill.Instance.Worker13Skill01();
      WorkerActiveSkill.Instance.Worker14Skill01();
   }
}
