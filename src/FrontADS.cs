using UnityEngine;

/// <summary>
/// The ad slider. _ads_state is 1 once "noads" is bought (GhInApp); SaveManager keeps it.
/// </summary>
public class FrontADS : MonoBehaviour {
	private static FrontADS _instance;
	public int _ads_state;
	public GameObject _obj_slider;

	public static FrontADS Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(FrontADS)) as FrontADS;
			}
			return _instance;
		}
	}

	// Shows the slider only while ads are not bought off.
	public void ShowSlider()
	{
		if(_ads_state == 0)
		{
			_obj_slider.gameObject.SetActive(true);
		}
		else
		{
			_obj_slider.gameObject.SetActive(false);
		}
	}
}
