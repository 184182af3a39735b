/*
 * Runs the equipped avatar's automatic attack. Each frame, only the avatar whose index matches
 * AvatarBase's current selection counts down its timer. When the timer expires, the avatar either
 * clicks the dirt button or deals tap damage to the adventure monster, and the timer is reloaded
 * from its attack speed. Equipping hides every avatar, shows the chosen one with a short-lived
 * effect, and then has AvatarBase and MC2UserInfo recompute state and attack. Every loop starts at
 * index 1, so slot 0 is never shown or timed.
 */
using UnityEngine;
 
public class AvatarActive : MonoBehaviour 
{
	private static AvatarActive _instance;
	
	public GameObject _effect;
	public GameObject[] _effect_parent;
	
	/// <summary>
	/// Per-avatar countdown in seconds, indexed like AvatarBase._avatar.
	/// </summary>
	public float[] _check_time;

	public static AvatarActive Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(AvatarActive)) as AvatarActive;	
			
			return _instance;
		}
	}
	void Start () 
	{		
		StartCall();		
	}
	
	public void StartCall()
	{
		ShowNotAvatar();
		EquipAvatarStart();
	}
	
	void Update () 
	{
		// Only the selected avatar's timer moves. The others keep their old values until
		// EquipAvatar or EquipAvatarStart reloads them.
		for(int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
		{
			if(AvatarBase.Instance._avatar_select_now == i)
			{
				_check_time[i] -= Time.deltaTime;

				if(_check_time[i] < 0)
				{
					// State 0 digs dirt and state 1 hits the monster. Any other state still
					// reloads the timer but attacks nothing.
					if(AdventureBase.Instance._state == 0)
					{
						AvatarClickDirt();
					}
					
					else if(AdventureBase.Instance._state == 1)
					{
						AdventureMonsterEnter.Instance._monster_hp -= MC2UserInfo.Instance._tap_get_dirt;
						AdventureMonsterTap.Instance.MonsterHpSlider();
					}

					// Attack speed is read as milliseconds, so a value of 1500 gives one attack
					// every 1.5 seconds.
					_check_time[i] = AvatarBase.Instance._avatar_atk_speed[i] * 0.001f;
				}
			}			
		}
	}
	
	public void AvatarClickDirt()
	{
		AvatarBase.Instance._dirt_btn.gameObject.SendMessage("OnClick");
		WorkerActiveSkill.Instance.PlayTween();	
		AvatarGiftBox.Instance.DropGiftCount();				
	}
	
	public void EquipAvatar(int _num)
	{
		for(int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
		{
			if(_num == i)
			{	
				// Hides every avatar before showing the new one, so only one stays visible. If
				// _num is outside 1 to length-1, nothing is hidden or shown.
				ShowNotAvatar();
				_check_time[i] = AvatarBase.Instance._avatar_atk_speed[i] * 0.001f;
				GameObject _ef = Instantiate(_effect) as GameObject;
				// Setting transform.parent keeps world scale by default, so the prefab's local
				// scale is saved here and restored after reparenting.
				Vector3 theScaleRef = _ef.transform.localScale;
				_ef.transform.parent = _effect_parent[_num].transform;
				_ef.transform.localPosition = new Vector3(0,0,0);
				_ef.transform.localScale = theScaleRef;
				
				Destroy(_ef, 1.2f);
							
				AvatarBase.Instance._avatar_select_now = i;
				AvatarBase.Instance._avatar[i].gameObject.SetActive(true);
				AvatarBase.Instance._equip[i].gameObject.SetActive (true);
				
			}
		}
		
		AvatarBase.Instance.SetAvatarState();
		MC2UserInfo.Instance.RealAtk();
	}
	
	public void ShowNotAvatar()
	{
		for(int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
		{						
			AvatarBase.Instance._avatar[i].gameObject.SetActive(false);
			AvatarBase.Instance._equip[i].gameObject.SetActive(false);		
		}
	}
	
	public void EquipAvatarStart()
	{
		// Restores the saved selection at startup without the equip effect.
		for(int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
		{
			if(AvatarBase.Instance._avatar_select_now == i)
			{	
					_check_time[i] = AvatarBase.Instance._avatar_atk_speed[i] * 0.001f;				
					AvatarBase.Instance._avatar[i].gameObject.SetActive(true);
					AvatarBase.Instance._equip[i].gameObject.SetActive (true);
			}
		}
		
		AvatarBase.Instance.SetAvatarState();
		MC2UserInfo.Instance.RealAtk();
	}
}
