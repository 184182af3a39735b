/*
 * Equips a cube by index. It clears every equip marker, records the selection in CubeBase, marks
 * the new cube, plays an effect, and has CubeAddState recompute the bonuses. Update sets the
 * current-cube sprite from the selection every frame, so a selection changed elsewhere also shows.
 */
using UnityEngine;

public class CubeChange : MonoBehaviour 
{
	private static CubeChange _instance;
	
	public GameObject _effect;
	public GameObject[] _effect_parent;

	public static CubeChange Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(CubeChange)) as CubeChange;	
			return _instance;
		}
	}
	
	void Start () 
	{
		StartCall();
	}
	
	public void StartCall()
	{
		EquipMarkReset();
		EquipMark();
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Starts at 0, so selection 0 takes its sprite from row 10000.
		for(int i = 0; i < CubeBase.Instance._obj_equiping.Length; i++)
		{	
			if(CubeBase.Instance._cube_select_number == i)
			{
				CubeBase.Instance._sprite_cube_current.spriteName = SlXmlMgr.Instance.GetString("Cube", "Sprite", 10000+i);
			}
		}
	}
	
	public void EquipCube(int _num)
	{
		// Markers are cleared even if _num matches no slot. In that case the selection stays the
		// same, no marker is shown and bonuses are recomputed for the old cube.
		EquipMarkReset();
		
		for(int i = 0; i < CubeBase.Instance._obj_equiping.Length; i++)
		{
			
			if(_num == i)
			{
				CubeBase.Instance._sprite_cube_current.spriteName = SlXmlMgr.Instance.GetString("Cube", "Sprite", 10000+_num);
				CubeBase.Instance._cube_select_number = i;
				EquipMark();
				
				GameObject _ef = Instantiate(_effect) as GameObject;
				Vector3 theScaleRef = _ef.transform.localScale;
				_ef.transform.parent = _effect_parent[_num].transform;
				_ef.transform.localPosition = new Vector3(0,0,0);
				_ef.transform.localScale = theScaleRef;
				
				Destroy(_ef, 1.2f);			
			}
		}
		
		// Always runs after the loop, so the bonuses follow the new selection.
		CubeAddState.Instance.EuipCubeState();	
	}
	
	public void EquipMarkReset()
	{
		for(int i = 0; i < CubeBase.Instance._obj_equiping.Length; i++)
		{
			CubeBase.Instance._obj_equiping[i].gameObject.SetActive(false);
		}
	}
	
	public void EquipMark()
	{		
		for(int i = 0; i < CubeBase.Instance._obj_equiping.Length; i++)
		{
			if(CubeBase.Instance._cube_select_number == i)
			{
				CubeBase.Instance._obj_equiping[i].gameObject.SetActive(true);				
			}
		}	
	}
}
