/*
 * Counts taps reported by GameTapDirtBtn. When the count reaches 477, it spawns a gift object at a
 * fixed spot under its parent for six seconds and restarts the count.
 */
using UnityEngine;

public class TouchBonus : MonoBehaviour {
	
	private static TouchBonus _instance ;
	public static TouchBonus Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(TouchBonus)) as TouchBonus ;
			}
			
			return _instance ;
		}
	}

	public int _touch_count ;
	public GameObject _obj_touch_gift ;
	public GameObject _obj_touch_gift_parents ;

	public int _state_gift_atk = 0 ;
	public int _state_gift_worker = 0 ;
	public int _state_gift_auto = 0 ;
	public int _state_gift_getdirt = 0 ;
	public int _state_gift_getdia = 0 ;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void TouchCountUp()
	{
		_touch_count ++ ;
		EnterGift();
	}

	public void EnterGift()
	{
		// Testing for equality works because the count is reset to 0 right after the gift spawns.
		if(_touch_count == 477)
		{
			GameObject temp_get_dirt_obj = Instantiate(_obj_touch_gift) as GameObject  ;

			// Reading the scale first and restoring it after reparenting keeps the prefab's size.
			Vector3 temp_vector3 = temp_get_dirt_obj.transform.localScale ;
			temp_get_dirt_obj.transform.parent = _obj_touch_gift_parents.transform ;
			temp_get_dirt_obj.transform.localPosition = new Vector3(800,385,0) ; 
			temp_get_dirt_obj.transform.localScale = temp_vector3 ;

			Destroy(temp_get_dirt_obj,6);
			_touch_count = 0 ;
		}



	}

}
