/*
 * Runs the goblin encounter once EnterGoblin sets its state to 1. About once a second it takes
 * 5–15% of the player's dirt and adds it to a displayed running total, while a stay timer drains.
 * HpMinus lowers HP: reaching 0 pays diamonds, clears the goblin and shows a win effect, and
 * running out of time just clears it. Either ending sets EnterGoblin back to state 0 with a fresh
 * 300–420 second entry timer.
 */
using UnityEngine;

public class EnterGoblinState : MonoBehaviour {
	
	private static EnterGoblinState _instance ;
	public static EnterGoblinState Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(EnterGoblinState)) as EnterGoblinState ;
			}
			
			return _instance ;
		}
	}
	
	// 체력 조작부 // 
	public int _hp ;
	public UISlider _time_bar ;
	public UISlider _hp_bar ;
	public float _stay_time ; 
	public float _still_time ;

	// 누적 훔쳐간 양
	public long _still_total_count =0;
	public UILabel _label_still_total_count ;

	public GameObject _obj_win_effect ;
	


	void Start () {
		
	}
	
	void Update () {
		
		TimeProcess();
		
		
	}
	
	public void HpMinus()
	{
		_hp -- ;

		// The bar treats 50 HP as full, so 25 HP shows 0.5.
		_hp_bar.value = (float)_hp/50.0f ;

		DirtLabelEffect();

		// The win path clears the parent with DestroyGoblin before WinEffect puts its effect
		// under the same parent, so the win effect stays.
		if(_hp <=0)
		{
			DestroyGoblin();
			WinEffect() ;

		}



	}

	public GameObject _obj_effect ;
	public GameObject _obj_parents ;

	public void DirtLabelEffect()
	{
		int temp_random_x = Random.Range(-150,150) ;
		int temp_random_y = Random.Range(-200,200) ;
		
		
		GameObject temp_label_obj = Instantiate(_obj_effect) as GameObject  ;
		
		Vector3 temp_vector3 = temp_label_obj.transform.localScale ;
		temp_label_obj.transform.parent = _obj_parents.transform ;
		temp_label_obj.transform.localPosition = new Vector3(temp_random_x,temp_random_y,0) ; 
		temp_label_obj.transform.localScale = temp_vector3 ;
		Destroy(temp_label_obj,1.0f);
		

	}
	public void TimeProcess()
	{
		
		
		if(EnterGoblin.Instance._enter_state == 1)
		{

			_still_time = _still_time - Time.deltaTime ;
			if(_still_time <= 0)
			{

				float _stil_per = Random.Range(0.05f,0.15f);
				// The product is truncated to whole dirt, so 1000 dirt at 0.1 takes 100, and with
				// fewer than 7 dirt nothing is taken even at 0.15.
				long still_num =	(long)((float) MC2UserInfo.Instance._have_dirt *  _stil_per);

				MC2UserInfo.Instance._have_dirt -= still_num ;

				MC2UserInfo.Instance.UpdateUI();

				_still_total_count += still_num ;

				_label_still_total_count.text = _still_total_count .ToString("N0") ;

				// Later steals come one second apart.
				_still_time = 1 ;
			}


			_stay_time = _stay_time - Time.deltaTime ;
			// The bar treats 15 seconds as a full stay.
			_time_bar.value = _stay_time / 15.0f ; 
			if(_stay_time <= 0)
			{
				DestroyGoblin();
				
				EnterGoblin.Instance._enter_state = 0 ;
				
				float _enter_per = Random.Range(300.0f,420.0f);
				EnterGoblin.Instance._enter_time = _enter_per ;
			
				_still_total_count = 0;
				_label_still_total_count.text = _still_total_count .ToString("N0") ;


				
			}
		}
		
	}
	public void WinEffect()
	{
		MC2UserInfo.Instance._have_diamond += 5 ;

		MC2UserInfo.Instance.UpdateUI();

		EnterGoblin.Instance._enter_state = 0 ;
		
		float _enter_per = Random.Range(300.0f,420.0f);
		EnterGoblin.Instance._enter_time = _enter_per ;
		
		
		GameObject goblin_back = Instantiate(_obj_win_effect) as GameObject  ;
		
		Vector3 temp_vector3 = goblin_back.transform.localScale ;
		goblin_back.transform.parent = EnterGoblin.Instance._goblin_parent.transform ;
		goblin_back.transform.localPosition = new Vector3(0,0,0) ; 
		goblin_back.transform.localScale = temp_vector3 ;
		Destroy(goblin_back,2.5f);


	}
	public void DestroyGoblin()
	{
		while(0 < EnterGoblin.Instance._goblin_parent.transform.childCount)
		{
			Transform childTransform = EnterGoblin.Instance._goblin_parent.transform.GetChild(0) ; 
			// Destroy only takes effect at the end of the frame, so the child is detached first;
			// this makes childCount drop and lets the loop end.
			childTransform.parent = null ; 
			Destroy(childTransform.gameObject);
		}
	}
}
