/*
 * Counts a timer down every frame while no goblin is present and the adventure state is 0, then
 * spawns the goblin backdrop under a parent and sets the state to 1. EnterGoblinState reads that
 * state and later resets it with a new timer.
 */
using UnityEngine;

public class EnterGoblin : MonoBehaviour {
	
	private static EnterGoblin _instance ;
	public static EnterGoblin Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(EnterGoblin)) as EnterGoblin ;
			}
			
			return _instance ;
		}
	}

	// Back Object
	public GameObject _goblin_back ;

	// 출력 부모
	public GameObject _goblin_parent ;

	// 생성 상태
	public int _enter_state = 0 ;

	// 생성 시간
	public float _enter_time = 0.0f ; 


	void Start () {
	
	}
	
	void Update () {

		GoblinEnter();
	
	
	}
	public void GoblinEnter()
	{
		// While the state stays at 1, the countdown is frozen until the goblin is removed.
		if(_enter_state == 0 && AdventureBase.Instance._state == 0)
		{
			_enter_time = _enter_time - Time.deltaTime ;
			if(_enter_time <= 0)
			{
				_enter_state = 1 ; 
				GameObject goblin_back = Instantiate(_goblin_back) as GameObject  ;
				
				Vector3 temp_vector3 = goblin_back.transform.localScale ;
				goblin_back.transform.parent = _goblin_parent.transform ;
				goblin_back.transform.localPosition = new Vector3(0,0,0) ; 
				goblin_back.transform.localScale = temp_vector3 ;
			}
			
		}
	}

}
