using UnityEngine;

/// <summary>
/// Holds play statistics and writes them to the _label array, whose slots are fixed by index.
/// </summary>
public class GameRecord : MonoBehaviour {

	private static GameRecord _instance;
	public static GameRecord Instance
	{
		get
		{
			if( _instance == null ){
				_instance = FindObjectOfType( typeof(GameRecord) ) as GameRecord;
			}

			return _instance;
		}
	}



	// 기록 저장하기 ///////////////////

	// 시간 계산
	public float _play_time ;	// 플레이 시간

	// 강화
	public long _reconnection_count;	// Tap강화
	public long _fever_count;			// 피버강화
	public long _worker_count;			// 워커강화

	// 쓴 재화
	public long _spend_dirt;			// Dirt소모
	public long _spend_soul;			// 소울 stone 소모
	public long _spend_dia;				// 다이아 소모
	public long _spend_key;				// 키 소모

	// 문자들
	public long _total_touch_dirt;		// Tap터치수
	public long _total_hunt_time;		// 몬스터잡은수
	public long _total_clear_stage;		// 스테이지  클리어수
	public long _total_bought_dia;		// 구매한 다이아 수
	public long _total_fail_cube;		// 큐브 실패수
	public long _total_fail_avatar;		// 아바타  실패수
	public long _total_fail_artifact;	// 유물  실패수
	public long _total_show_ads;		// 동영상 광고 시청 수
	public int _total_worker_sec;		// 일꾼 센스 애드 가산공격 시간

	[SerializeField] public UILabel[] _label;

	

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// 플레이 시간
		_play_time += Time.deltaTime;
		
		// 값 가공
		long Day = (long)_play_time / 86400 / 10;
		// Each unit is split into tens and ones digits so it shows as two digits. Example: 90061 s
		// shows "01 d : 01 h : 01 m : 01 s".
		long D = (long)_play_time / 86400 % 10;
		long time_H = (long)_play_time % 86400 / 3600 / 10;
		long H = (long)_play_time % 86400 / 3600 % 10;
		long time_M = (long)_play_time % 3600 / 60 / 10;
		long M = (long)_play_time % 3600 / 60 % 10;
		long time_S = (long)_play_time % 60 / 10;
		long S = (long)_play_time % 60 % 10;
		
		// Rebuilt every frame; _label[0] must be set.
		_label[0].text = Day + "" + D + " d"
						+ " : " + time_H + "" + H + " h"
						+ " : " + time_M + "" + M + " m"
						+ " : " + time_S + "" + S + " s";
	}

	public void LabelUI(){
		_label[1].text = _reconnection_count.ToString("N0"); 		// Tap강화 횟수
		_label[2].text = MC2UserInfo.Instance._tap_get_dirt.ToString("N0");
		// The stored value is scaled by 0.01 for display, so 1250 shows as "12.5 %".
		_label[3].text = MC2UserInfo.Instance._tap_critical_percent * 0.01 + " %";
		_label[4].text = (MC2UserInfo.Instance._tap_critical_dmg_percent).ToString("N0") + " %";		// Tap 강화한 정도
		_label[5].text = SkillFeverTime.Instance._invok_target_count.ToString("N0");	// 피버강화 횟수
		_label[6].text = _fever_count.ToString("N0");				// 피버강화 정도
		_label[7].text = SkillWorkerTime.Instance._invok_target_count.ToString("N0");		// 워커강화 횟수
		_label[8].text = _worker_count.ToString("N0");				// 워커강화 정도
		
		_label[9].text = _spend_dirt.ToString("N0");
		_label[10].text = _spend_soul.ToString("N0");
		_label[11].text = _spend_dia.ToString("N0");
		_label[12].text = _spend_key.ToString("N0");
		
		_label[13].text = _total_touch_dirt.ToString("N0");
		_label[14].text = _total_hunt_time.ToString("N0");
		_label[15].text = _total_clear_stage.ToString("N0");
		_label[16].text = _total_bought_dia.ToString("N0");
		_label[17].text = _total_fail_cube.ToString("N0");
		_label[18].text = _total_fail_avatar.ToString("N0");
		_label[19].text  = _total_fail_artifact.ToString("N0");
		_label[20].text  = _total_show_ads.ToString("N0");		// 총 광고 시청 수
		// Recomputed from the artifact and cube values each time the labels are refreshed.
		_total_worker_sec = ArtifactBase.Instance._real_state_count[2] + CubeAddState.Instance._cube_state_worker_atk_speed;
		UnityEngine.Debug.Log(ArtifactBase.Instance._real_state_count[2] + CubeAddState.Instance._cube_state_worker_atk_speed);
		// Scaled by 0.001, so 1500 shows as "- 1.5 sec".
		_label[21].text  = "- " +(_total_worker_sec  * 0.001).ToString() + " sec";
	
	
	}





}
