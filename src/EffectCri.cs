/*
 * Spawns short-lived critical-hit sprites at random offsets under a parent object. It also exposes
 * a scene instance that is looked up on first use, and a state flag that StateChange sets to 1.
 */
using UnityEngine;

public class EffectCri : MonoBehaviour 
{
	private static EffectCri _instance;
	public int _eft_cri_state;
	public UISprite _sprite_cri_effect;
	public GameObject _obj_sprite_cri_effect;
	public GameObject _obj_sprite_cri_effect_parents;


	public static EffectCri Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(EffectCri)) as EffectCri;
			}
			return _instance;
		}	
			
	} 

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	public void StateChange()
	{
		_eft_cri_state = 1;
	}

	public void DirtCriEffect()
	{

		// The int overload of Random.Range excludes its upper bound, so each offset falls in
		// -150..149.
		int _x = Random.Range(-150,150);
		int _y = Random.Range(-150,150);

		// The clone's local scale is read before reparenting and written back after, so it keeps
		// its prefab scale under the parent. It is removed after 0.4 seconds.
		GameObject obj_cri_effect = Instantiate(_obj_sprite_cri_effect) as GameObject;
		Vector3 _vector = obj_cri_effect.transform.localScale;
		obj_cri_effect.transform.parent = _obj_sprite_cri_effect_parents.transform;
		obj_cri_effect.transform.localPosition = new Vector3(_x,_y,0);
		obj_cri_effect.transform.localScale = _vector;
		GameObject.Destroy(obj_cri_effect,0.4f);
	}
}
