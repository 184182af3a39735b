/*
 * Each frame, shows the town or battle object to match AdventureBase's state, and keeps a sound
 * flag (0 on, 1 off) that shows or hides one sound object.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {
	private static SoundOnOff _instance;
	public int _sound_State;
	public GameObject _Sound;
	public GameObject _town;
	public GameObject _battle;
	
	public static SoundOnOff Instance
	{
		get
		{
			if(_instance == null)
			{
				// Searched for on first access; stays null if no SoundOnOff is in the scene.
				_instance = FindObjectOfType(typeof(SoundOnOff)) as SoundOnOff;
			}
			return _instance;
		}
	}
	
	void Start () 
	{

	}
	
	void Update () 
	{
		// A state other than 0 or 1 leaves both objects as they are.
		if(AdventureBase.Instance._state == 0)
		{
			_town.gameObject.SetActive(true);
			_battle.gameObject.SetActive(false);
		}
		
		if(AdventureBase.Instance._state == 1)
		{
			_town.gameObject.SetActive(false);
			_battle.gameObject.SetActive(true);
		}
	}

	public void StartSoundOnOff()
	{
		// Any value other than 0 or 1 changes nothing.
		if(_sound_State == 0)
		{
			_Sound.gameObject.SetActive(true);
		}
		
		if(_sound_State == 1)
		{
			_Sound.gameObject.SetActive(false);
		}
	}
	
	public void SoundOn()
	{
		_sound_State = 0;
		_Sound.gameObject.SetActive(true);
	}
	
	public void SoundOff()
	{
		_sound_State = 1;
		_Sound.gameObject.SetActive(false);
	}
}
