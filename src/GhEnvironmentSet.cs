using UnityEngine;

/// <summary>
/// The option screen's effect sound and cube drop settings. Each is 0 for on and 1 for off;
/// SaveManager keeps them, and the On/Off methods are the option screen's buttons.
/// </summary>
public class GhEnvironmentSet : MonoBehaviour {
	private static GhEnvironmentSet _instance;
	public int _soundEffect;
	public int _dropEffect;
	public GameObject _obj_sound_on;
	public GameObject _obj_sound_off;
	public GameObject _obj_drop_on;
	public GameObject _obj_drop_off;

	public static GhEnvironmentSet Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(GhEnvironmentSet)) as GhEnvironmentSet;
			}
			return _instance;
		}
	}

	// Read by GameTapDirtBtn.DropDirt before it drops a cube piece.
	public bool DropDirt
	{
		get { return _dropEffect == 0; }
	}

	public void OnEffectSound()
	{
		_soundEffect = 0;
		_obj_sound_on.gameObject.SetActive(true);
		_obj_sound_off.gameObject.SetActive(false);
	}

	public void OffEffectSound()
	{
		_soundEffect = 1;
		_obj_sound_on.gameObject.SetActive(false);
		_obj_sound_off.gameObject.SetActive(true);
	}

	public void OnDropEffect()
	{
		_dropEffect = 0;
		_obj_drop_on.gameObject.SetActive(true);
		_obj_drop_off.gameObject.SetActive(false);
	}

	public void OffDropEffect()
	{
		_dropEffect = 1;
		_obj_drop_on.gameObject.SetActive(false);
		_obj_drop_off.gameObject.SetActive(true);
	}
}
