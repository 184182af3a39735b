/*
 * Computes offline rewards from the time elapsed since a tick count saved in PlayerPrefs, and
 * shows them on three labels. WorkerGetDirt turns the elapsed seconds into dirt, soul and diamond
 * amounts, updates the labels, then resets the saved time to now. GetItem adds those stored
 * amounts to MC2UserInfo, so WorkerGetDirt must run first.
 */
using UnityEngine;
using System;

public class StartWorkerGetDirt : MonoBehaviour {

	private static StartWorkerGetDirt _instance;
	/// <summary>
	/// Finds the scene object on first use and caches it; the property returns null when none
	/// exists.
	/// </summary>
	public static StartWorkerGetDirt Instance
	{
		get
		{
			if( _instance == null ){
				_instance = FindObjectOfType( typeof(StartWorkerGetDirt) ) as StartWorkerGetDirt;
			}

			return _instance;
		}
	}
	
		//벌어드릴 시간 구하기 위해 보관
	protected string _strPrevTime = "prevTime2";
	public float getKeyElapsedTime;

	public long _work_get_dirt;
	public long _work_get_monster;
	public long _work_get_dia;

	public UILabel _label_work_get_dirt;
	public UILabel _label_work_get_monster;
	public UILabel _label_work_get_dia;


	// Use this for initialization
	void Start () {
		// Seeding only when the key is absent keeps an older saved time across launches, so the
		// time the game was closed still counts.
		if(!PlayerPrefs.HasKey(_strPrevTime)){
			SetCurrTime();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}



	// 1 . 시작할때
	// 현재 시간 가져와서 있으면 있는 정보 덮어씌우기
	public void SetCurrTime(float time = 0f){
		// A nonzero time shifts the stored moment; for example 600 stores ten minutes ahead, so a
		// later GetElapsedTime reads 600 seconds less.
		DateTime currTime = DateTime.Now.AddSeconds(time);
		PlayerPrefs.SetString(_strPrevTime, currTime.Ticks.ToString());
	}

	// 2 . 종료할때 벌어드릴 초 구하기
	public float GetElapsedTime(){ 
		// 현재 시간과 저장된 시간의 차이를 받아와서 얼마만큼 벌어왔는지를 구합니다.
		long dummyTime = DateTime.Now.Ticks;

		// 현재 받아온 시간으로 초기화
		if(PlayerPrefs.HasKey(_strPrevTime)){

			//이전에 저장된 시간과의 차이를 TimeSpan으로 구함
			long.TryParse(PlayerPrefs.GetString(_strPrevTime), out dummyTime);

		}
		
		// With no saved key, dummyTime stays at the current ticks and the result is near zero; if
		// the saved string does not parse, TryParse sets dummyTime to 0, so stopTime is
		// DateTime.MinValue and the result is very large.
		DateTime stopTime = new DateTime(dummyTime);
		TimeSpan diff = DateTime.Now - stopTime;
		return (float)diff.TotalSeconds;
	}


	public void WorkerGetDirt(){

		// Clearing first matters because a negative elapsed time, from a saved moment in the
		// future, matches none of the tier branches below, so the monster and diamond amounts stay
		// 0.
		_work_get_dirt = 0;
		_work_get_monster = 0;
		_work_get_dia = 0;

		getKeyElapsedTime = GetElapsedTime();

	// 지급할 유물판 획득dirt _tap_get_dirt 값으로 계산하도록

		_work_get_dirt = (long)(getKeyElapsedTime * MC2UserInfo.Instance._tap_get_dirt);

		//만약 벌어온 Dirt수가 800조 이상이면 800조로 고정
		if(_work_get_dirt > 800000000000000){
			// With this cap the dirt label tops out in the G step: 800000000000000 formats as 8.0
			// G.
			_work_get_dirt = 800000000000000;
		}
		ChangeNumToStringHaveDirt();

		// Tiers by whole seconds: under 1 hour gives 0, 1 to 2 hours 7200, 2 to 4 hours 14400, 4
		// to 8 hours 28800, 8 hours or more 86400; for example 9000 seconds gives 14400.
		if((int)getKeyElapsedTime >= 0 && (int)getKeyElapsedTime < 60 * 60  ){
			_work_get_monster = 0;
		}
		else if((int)getKeyElapsedTime >= 60 * 60 && (int)getKeyElapsedTime < 60 * 120  ){
			_work_get_monster = 7200;
		}
		else if((int)getKeyElapsedTime >= 60 * 120 && (int)getKeyElapsedTime < 60 * 240  ){
			_work_get_monster = 14400;
		}
		else if((int)getKeyElapsedTime >= 60 * 240 && (int)getKeyElapsedTime < 60 * 480  ){
			_work_get_monster = 28800;
		}
		else if((int)getKeyElapsedTime >= 60 * 480 ){
			_work_get_monster = 86400;	//86400 = 24시간
		}

		ChangeNumToStringHaveSoul();


		// Same hour boundaries as the monster tiers, paying 0, 3, 7, 15 or 40; 9000 seconds gives
		// 7.
		if((int)getKeyElapsedTime >= 0 && (int)getKeyElapsedTime < 60 * 60  ){
			_work_get_dia = 0;
		}
		else if((int)getKeyElapsedTime >= 60 * 60 && (int)getKeyElapsedTime < 60 * 120  ){
			_work_get_dia = 3;
		}
		else if((int)getKeyElapsedTime >= 60 * 120 && (int)getKeyElapsedTime < 60 * 240  ){
			_work_get_dia = 7;
		}
		else if((int)getKeyElapsedTime >= 60 * 240 && (int)getKeyElapsedTime < 60 * 480  ){
			_work_get_dia = 15;
		}
		else if((int)getKeyElapsedTime >= 60 * 480 ){
			_work_get_dia = 40;
		}
		_label_work_get_dia.text = _work_get_dia.ToString();

		// saveTime를 Prefs에 저장함
		SetCurrTime();
		
	}

	/// <summary>
	/// The amounts are not cleared here, so each call adds the same totals again.
	/// </summary>
	public void GetItem(){
		MC2UserInfo.Instance._have_dirt += _work_get_dirt;
		GameTapDirtBtn.Instance.SetHaveMaxDirt(); //획득dirt 값이 바뀔때 MAX Dirt 갱신한번함

		MC2UserInfo.Instance._have_soul_stone += _work_get_monster;

		MC2UserInfo.Instance._have_diamond += _work_get_dia;

		MC2UserInfo.Instance.UpdateUI();
	}

	// Dirt 돈 표시 스트링
	public void ChangeNumToStringHaveDirt(){
		long temp10 = _work_get_dirt;
		UILabel	Unit = _label_work_get_dirt;

		const long NUM = 100;
			long thousand = NUM;
			long million = NUM * thousand;
			long billion = NUM * million;
			long trillion = NUM * billion;
			long qua = NUM * trillion;
			long gyeop = NUM * qua;
			long sik = NUM * gyeop;
			long jeok = NUM * sik;       
			long jeong = NUM * jeok;
			
		// ThousandUnit

		Unit.text = temp10.ToString();
		// Each step is NUM times the last, so thousand is 100 and million 10000; for 12345 the A
		// step gives 123.4 A, the B step then overwrites it with 1.2 B, and the billion check
		// fails.
		if(temp10 > thousand)
		{
			// The digit after the point is the remainder divided by a tenth of the step, so it is
			// always one digit from 0 to 9.
			Unit.text = (temp10 / thousand) + "." + ((temp10 % thousand)/10) + " A";
			
			// Million Unit
			if(temp10 > million)
			{
				Unit.text = (temp10 / million) + "." + ((temp10 % million)/(million/10)) + " B";
				
				// BillionUnit
				if(temp10 > billion)
				{
					Unit.text = (temp10 / billion) + "." + ((temp10 % billion)/(billion/10)) + " C";
					
					// Trillion Unit
					if(temp10 > trillion)
					{
						Unit.text =  (temp10 / trillion) +  "." + ((temp10 % trillion)/(trillion/10)) + " D";
						
						// Qua Unit
						if(temp10 > qua)
						{
							Unit.text =  (temp10 / qua) + "." + ((temp10 % qua)/(qua/10)) + " E";
							
							// Gyeop Unit
							if(temp10 > gyeop)
							{
								
								Unit.text =  (temp10 / gyeop) + "." + ((temp10 % gyeop)/(gyeop/10)) + " F";
								
								// Sik Unit
								if(temp10 > sik)
								{
									Unit.text =  (temp10 / sik) +"." + ((temp10 % sik)/(sik/10)) + " G";
									
									// Jeok Unit
									if(temp10 > jeok)
									{
										Unit.text =  (temp10 / jeok) +"." + ((temp10 % jeok)/(jeok/10)) + " H";
										
										// Jeong Unit
										if(temp10 > jeong)
										{
											Unit.text =  (temp10 / jeong) +"." + ((temp10 % jeong)/(jeong/10)) + " I";
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	//소울수
	public void ChangeNumToStringHaveSoul(){
		// Same ladder applied to the soul amount: 86400 shows as 8.6 B and 7200 as 72.0 A.
		long temp10 = _work_get_monster;
		UILabel	Unit = _label_work_get_monster;

		const long NUM = 100;
			long thousand = NUM;
			long million = NUM * thousand;
			long billion = NUM * million;
			long trillion = NUM * billion;
			long qua = NUM * trillion;
			long gyeop = NUM * qua;
			long sik = NUM * gyeop;
			long jeok = NUM * sik;       
			long jeong = NUM * jeok;
			
		// ThousandUnit

		Unit.text = temp10.ToString();
		if(temp10 > thousand)
		{
			Unit.text = (temp10 / thousand) + "." + ((temp10 % thousand)/10) + " A";
			
			// Million Unit
			if(temp10 > million)
			{
				Unit.text = (temp10 / million) + "." + ((temp10 % million)/(million/10)) + " B";
				
				// BillionUnit
				if(temp10 > billion)
				{
					Unit.text = (temp10 / billion) + "." + ((temp10 % billion)/(billion/10)) + " C";
					
					// Trillion Unit
					if(temp10 > trillion)
					{
						Unit.text =  (temp10 / trillion) +  "." + ((temp10 % trillion)/(trillion/10)) + " D";
						
						// Qua Unit
						if(temp10 > qua)
						{
							Unit.text =  (temp10 / qua) + "." + ((temp10 % qua)/(qua/10)) + " E";
							
							// Gyeop Unit
							if(temp10 > gyeop)
							{
								
								Unit.text =  (temp10 / gyeop) + "." + ((temp10 % gyeop)/(gyeop/10)) + " F";
								
								// Sik Unit
								if(temp10 > sik)
								{
									Unit.text =  (temp10 / sik) +"." + ((temp10 % sik)/(sik/10)) + " G";
									
									// Jeok Unit
									if(temp10 > jeok)
									{
										Unit.text =  (temp10 / jeok) +"." + ((temp10 % jeok)/(jeok/10)) + " H";
										
										// Jeong Unit
										if(temp10 > jeong)
										{
											Unit.text =  (temp10 / jeong) +"." + ((temp10 % jeong)/(jeong/10)) + " I";
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}



}
