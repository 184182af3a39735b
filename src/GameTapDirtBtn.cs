/*
 * Handles one tap on the dirt button. It rolls for a critical, adds the tap's dirt to the player's
 * total, clamps it to the current cap and shows the amount as a floating label. It then spawns
 * coin and cube-drop effects and calls the skill, artifact, achievement, quest, tutorial and
 * touch-bonus hooks. Amounts are formatted into the two per-tap labels first, and the popups copy
 * those labels' text, so formatting must happen before the popup is spawned. Each spawned effect
 * keeps its prefab scale under the shared parent and is destroyed after a fixed delay.
 */
using UnityEngine;

public class GameTapDirtBtn: MonoBehaviour {

	private static GameTapDirtBtn _instance ;
	public static GameTapDirtBtn Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(GameTapDirtBtn)) as GameTapDirtBtn ;
			}
			
			return _instance ;
		}
	}
	
	// 터치 당 얻는 더트
	public long _real_tap_dirt ;
	public long _real_tap_cri_dirt ;
	public UILabel _label_real_tap_dirt ;
	public UILabel _label_real_tap_cri_dirt ;
	public GameObject _get_dirt_count_label_pop ;
	public GameObject _get_cri_dirt_count_label_pop ;

	
	public GameObject _get_dirt_down_effect ;
	public GameObject _get_dirt_parent ;


	public float _check_time = 0 ;
	public int _touch_count = 0 ;
	public int _best_touch_count = 0 ;
	public UILabel _label_count;
	/// <summary>
	/// FlyDirtCoin picks an index from 0 to 9, so this array needs at least ten prefabs.
	/// </summary>
	public GameObject [] _fly_dirt_coin ;
	

	

	public void TapGetDirtBtn()
	{
		// The roll is 0–9999, so _tap_critical_percent is in hundredths of a percent: a value of
		// 500 gives a 5% critical chance. Every roll lands in exactly one of the two branches
		// below.
		int _get_range = Random.Range(0, 10000);

		if(_get_range >= 0 && _get_range < MC2UserInfo.Instance._tap_critical_percent)
		{
			// The bonus percent is applied by multiplying before the integer division, so 99 base
			// dirt with a 150% bonus gives 99 + 14850 / 100 = 247.
			_real_tap_cri_dirt = MC2UserInfo.Instance._tap_get_dirt +
			                    MC2UserInfo.Instance._tap_get_dirt *
			                 (MC2UserInfo.Instance._tap_critical_dmg_percent + ArtifactBase.Instance._real_state_count[4]) / 100 ;

	
	    	SkillFeverTime.Instance.FeverDMG();
			MC2UserInfo.Instance._have_dirt += _real_tap_cri_dirt ;
			ChangeNumToStringCriLabelEffect() ;

            EffectCri.Instance.DirtCriEffect();
			DirtCriLabelEffect();

			
			// Clamping after the add means a gain that passes the cap is cut back to it.
			SetHaveMaxDirt();

			_touch_count++;

			

		}


		else if (_get_range >= MC2UserInfo.Instance._tap_critical_percent && _get_range <= 9999)
		{
			_real_tap_dirt = MC2UserInfo.Instance._tap_get_dirt ;
			
	    	SkillFeverTime.Instance.FeverDMG();
			MC2UserInfo.Instance._have_dirt += _real_tap_dirt ;

        

			ChangeNumToStringLabelEffect() ;
			DirtLabelEffect();

			
			SetHaveMaxDirt();

			_touch_count++;
			
		}


		// These run on every tap, critical or not.
		DropDirt();
		FlyDirtCoin();

		SkillFeverTime.Instance.IvokeFeverTime();
		SkillWorkerTime.Instance.IvokeWorkerTime();
		ArtifactDiafind.Instance.DiaFindForArtifect();
		MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
		ArtifactGet.Instance.GetAritifact02();
		AchieveAction.Instance.TouchAchieve();
		GameRecord.Instance._total_touch_dirt ++ ;
		// Caps the lifetime tap count at 8×10^18.
		if(GameRecord.Instance._total_touch_dirt > 8000000000000000000) {GameRecord.Instance._total_touch_dirt = 8000000000000000000 ;}

		QuestBase.Instance.QuestAction();
		StartHelp.Instance.tuto();
		TouchBonus.Instance.TouchCountUp();
		

	}

	/// <summary>
	/// Spawns a copy of the normal tap label at a random point, with x from -150 to 149 and y from
	/// 100 to 119. It aims the label's TweenPosition from that point to the prefab's own target y,
	/// keeping x fixed, and removes the label after one second.
	/// </summary>
	public void DirtLabelEffect()
	{
		int temp_random_x = Random.Range(-150,150) ;
		int temp_random_y = Random.Range(100,120) ;
		
		
		GameObject temp_label_obj = Instantiate(_get_dirt_count_label_pop) as GameObject  ;

		// Copies the text that ChangeNumToStringLabelEffect has just written.
		UILabel temp_label = temp_label_obj.GetComponent<UILabel>();
		temp_label.text = _label_real_tap_dirt.text ;

		// Assigning a parent keeps the world scale, so the prefab's local scale is read first and
		// restored afterwards.
		Vector3 temp_vector3 = temp_label_obj.transform.localScale ;
		temp_label_obj.transform.parent = _get_dirt_parent.transform ;
		temp_label_obj.transform.localPosition = new Vector3(temp_random_x,temp_random_y,0) ; 
		temp_label_obj.transform.localScale = temp_vector3 ;

		TweenPosition temp_tween= temp_label_obj.GetComponent<TweenPosition>() ;
		Vector3 _down_from = temp_tween.from ;
		_down_from.x = temp_label_obj.transform.localPosition.x ;
		_down_from.y = temp_label_obj.transform.localPosition.y ;
		temp_tween.from = _down_from ;

		Vector3 _down_to = temp_tween.to ;
		_down_to.x = temp_label_obj.transform.localPosition.x ;

		temp_tween.to = _down_to ;

		Destroy(temp_label_obj,1.0f);

	
	
	}

	/// <summary>
	/// Works the same as DirtLabelEffect, but uses the critical popup and label.
	/// </summary>
	public void DirtCriLabelEffect()
	{
		int temp_random_x = Random.Range(-150,150) ;
		int temp_random_y = Random.Range(100,120) ;
		
		
		GameObject temp_label_obj = Instantiate(_get_cri_dirt_count_label_pop) as GameObject  ;
		
		UILabel temp_label = temp_label_obj.GetComponent<UILabel>();
		temp_label.text = _label_real_tap_cri_dirt.text ;
		
		Vector3 temp_vector3 = temp_label_obj.transform.localScale ;
		temp_label_obj.transform.parent = _get_dirt_parent.transform ;
		temp_label_obj.transform.localPosition = new Vector3(temp_random_x,temp_random_y,0) ; 
		temp_label_obj.transform.localScale = temp_vector3 ;
		
		TweenPosition temp_tween= temp_label_obj.GetComponent<TweenPosition>() ;
		Vector3 _down_from = temp_tween.from ;
		_down_from.x = temp_label_obj.transform.localPosition.x ;
		_down_from.y = temp_label_obj.transform.localPosition.y ;
		temp_tween.from = _down_from ;
		
		Vector3 _down_to = temp_tween.to ;
		_down_to.x = temp_label_obj.transform.localPosition.x ;
		
		temp_tween.to = _down_to ;
		
		Destroy(temp_label_obj,1.0f);

	}

	public void DropDirt()
	{
		// Range(0,6) returns 0–5, so with the environment's drop setting on, a cube drops on about
		// one tap in six.
		int temp_random = Random.Range(0,6) ;

		if(temp_random == 0 && GhEnvironmentSet.Instance.DropDirt)
		{
			

			// Only the index equal to the selected cube spawns, so at most one drop appears. A
			// selection outside the array spawns nothing, and _obj_drop_cube needs an entry at the
			// selected index.
			for(int i=0;i<CubeBase.Instance._obj_equiping.Length;i++)
			{
				if(CubeBase.Instance._cube_select_number == i)
				{
					int temp_random_x = Random.Range(-500,500) ;
					
					
					GameObject temp_label_obj = Instantiate(CubeBase.Instance._obj_drop_cube[i]) as GameObject  ;
					
					Vector3 temp_vector3 = temp_label_obj.transform.localScale ;
					temp_label_obj.transform.parent = _get_dirt_parent.transform ;
					temp_label_obj.transform.localPosition = new Vector3(temp_random_x,0,0) ; 
					temp_label_obj.transform.localScale = temp_vector3 ;
					
					// Only x is moved onto the spawn point, and the tween keeps the prefab's y
					// values. The cube therefore moves vertically at a random x and lasts five
					// seconds.
					TweenPosition temp_tween= temp_label_obj.GetComponent<TweenPosition>() ;
					Vector3 _down_from = temp_tween.from ;
					_down_from.x = temp_label_obj.transform.localPosition.x ;
					
					temp_tween.from = _down_from ;
					
					Vector3 _down_to = temp_tween.to ;
					_down_to.x = temp_label_obj.transform.localPosition.x ;
					
					temp_tween.to = _down_to ;
					
					Destroy(temp_label_obj,5.0f);
				}
			}




		}
	}

	/// <summary>
	/// When artifact slot 4 has state 0, the cap is the base max. When it has state 1, the cap is
	/// the base max plus (level + enchant count) × _arti_dirt_max; for example, 2,000,000,000 + (2
	/// + 1) × 1000 = 2,000,003,000. Any other state leaves dirt unclamped.
	/// MC2UserInfo.ChangeNumToStringMaxDirt displays the same formula, so change both together.
	/// </summary>
	public void SetHaveMaxDirt()
	{
		if(ArtifactBase.Instance._have_state[4] == 0 && MC2UserInfo.Instance._have_dirt > MC2UserInfo.Instance._have_dirt_max)
		{
			MC2UserInfo.Instance._have_dirt = MC2UserInfo.Instance._have_dirt_max ;
		}

		else if (ArtifactBase.Instance._have_state[4] == 1 && MC2UserInfo.Instance._have_dirt > MC2UserInfo.Instance._have_dirt_max + (ArtifactBase.Instance._level[4] + ArtifactBase.Instance._state_enchant_count[4]) * PopupExtention.Instance._arti_dirt_max)
		{
			MC2UserInfo.Instance._have_dirt = MC2UserInfo.Instance._have_dirt_max + (ArtifactBase.Instance._level[4] + ArtifactBase.Instance._state_enchant_count[4]) * PopupExtention.Instance._arti_dirt_max;  
		}
	}

	// 터치당 더트 얻는것 자릿수 변경 ( A , B , C ~ ) // 
	public void ChangeNumToStringLabelEffect()
	{
		
		long temp_num = _real_tap_dirt ;
		UILabel temp_label = _label_real_tap_dirt ;
		
		long hundred = 100 ;
		long thousand = 100 ;
		long million = thousand * hundred ;
		long billion = million * hundred  ;
		long trillion = billion * hundred ;
		long qudrillion = trillion * hundred ;
		long quintillion = qudrillion * hundred ;
		long sextillion = quintillion * hundred ;
		long septillion = sextillion * hundred ;

			temp_label.text = temp_num+"" ;

		
				// Each nested test that passes overwrites the text with the next unit, so the
				// deepest passing test decides the text. Values of 100 or less stay as plain
				// digits.
				if (temp_num > thousand) 
				{
					temp_label.text = (temp_num/thousand) + "." + ((temp_num % thousand) / 10) + " A" ;
					if (temp_num > million) 
					{
						temp_label.text = (temp_num/million) + "." + ((temp_num % million) / 1000) + " B" ;
						if (temp_num > billion) 
						{
							temp_label.text = (temp_num/billion) + "." + ((temp_num % billion) / 100000) + " C" ; 
							if (temp_num > trillion) 
							{
								temp_label.text = (temp_num/trillion) + "." + ((temp_num % trillion) / 10000000) + " D" ;
								if (temp_num > qudrillion) 
								{
									temp_label.text = (temp_num/qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E"  ;
									if (temp_num > quintillion) 
									{
										temp_label.text = (temp_num/quintillion) + "." + ((temp_num % quintillion) / 100000000000)+ " F" ;
										if (temp_num > sextillion) 
										{
											temp_label.text = (temp_num/sextillion) + "." + ((temp_num % sextillion) / 10000000000000)+ " G"  ;
											if (temp_num > septillion) 
											{
												temp_label.text = (temp_num/septillion) + "." + ((temp_num % septillion) / 1000000000000000)+ " H"  ;
												if (temp_num > (septillion*hundred)) 
												{
													temp_label.text = (temp_num/(septillion*hundred)) + "." + ((temp_num % (septillion*hundred)) / 100000000000000000)+ " I"  ;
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

		/// <summary>
		/// Uses the same formatting as ChangeNumToStringLabelEffect, with a CRITICAL!! line above
		/// the number.
		/// </summary>
		public void ChangeNumToStringCriLabelEffect()
	{
		
		long temp_num = _real_tap_cri_dirt ;
		UILabel temp_label = _label_real_tap_cri_dirt ;
		
		long hundred = 100 ;
		long thousand = 100 ;
		long million = thousand * hundred ;
		long billion = million * hundred  ;
		long trillion = billion * hundred ;
		long qudrillion = trillion * hundred ;
		long quintillion = qudrillion * hundred ;
		long sextillion = quintillion * hundred ;
		long septillion = sextillion * hundred ;
		
		temp_label.text = "CRITICAL!!\n" +temp_num+"" ;
		
		
		if (temp_num > thousand) 
		{
			temp_label.text = "CRITICAL!!\n" +(temp_num/thousand) + "." + ((temp_num % thousand) / 10) + " A" ;
			if (temp_num > million) 
			{
				temp_label.text = "CRITICAL!!\n" +(temp_num/million) + "." + ((temp_num % million) / 1000) + " B" ;
				if (temp_num > billion) 
				{
					temp_label.text = "CRITICAL!!\n" +(temp_num/billion) + "." + ((temp_num % billion) / 100000) + " C" ; 
					if (temp_num > trillion) 
					{
						temp_label.text = "CRITICAL!!\n" +(temp_num/trillion) + "." + ((temp_num % trillion) / 10000000) + " D" ;
						if (temp_num > qudrillion) 
						{
							temp_label.text = "CRITICAL!!\n" +(temp_num/qudrillion) + "." + ((temp_num % qudrillion) / 1000000000) + " E"  ;
							if (temp_num > quintillion) 
							{
								temp_label.text = "CRITICAL!!\n" +(temp_num/quintillion) + "." + ((temp_num % quintillion) / 100000000000)+ " F" ;
								if (temp_num > sextillion) 
								{
									temp_label.text = "CRITICAL!!\n" +(temp_num/sextillion) + "." + ((temp_num % sextillion) / 10000000000000)+ " G"  ;
									if (temp_num > septillion) 
									{
										temp_label.text = "CRITICAL!!\n" +(temp_num/septillion) + "." + ((temp_num % septillion) / 1000000000000000)+ " H"  ;
										if (temp_num > (septillion*hundred)) 
										{
											temp_label.text = "CRITICAL!!\n" +(temp_num/(septillion*hundred)) + "." + ((temp_num % (septillion*hundred)) / 100000000000000000)+ " I"  ;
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


	public void FlyDirtCoin()
	{
	

		// Range(0,10) picks 0–9. The coin spawns at the parent's origin and is removed after 1.1
		// seconds.
		int temp_num = Random.Range(0,10) ;

		GameObject temp_get_dirt_obj = Instantiate(_fly_dirt_coin[temp_num]) as GameObject  ;
		Vector3 temp_vector3 = temp_get_dirt_obj.transform.localScale ;
		temp_get_dirt_obj.transform.parent = _get_dirt_parent.transform ;
		temp_get_dirt_obj.transform.localPosition = new Vector3(0,0,0) ; 
		temp_get_dirt_obj.transform.localScale = temp_vector3 ;
		Destroy(temp_get_dirt_obj ,1.1f );




	}

}
