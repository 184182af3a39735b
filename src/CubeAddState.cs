/*
 * Turns cube levels into stat bonuses. Update rebuilds tap damage every frame from all bought
 * cubes: each cube adds level times its val01 value from row 10000+index. EuipCubeState handles
 * the bonuses from the equipped cube only. It zeroes the other stats, sets the selected cube's
 * extra stats from val02 to val04, then refreshes user attack, the UI and the cube labels.
 * LoadString writes each cube's stat lines into CubeBase's label arrays.
 */
using UnityEngine;

public class CubeAddState : MonoBehaviour
{
	private static CubeAddState _instance;
	
	public int _cube_state_tap_damage;
	public int _cube_state_critical_percent;
	public int _cube_state_critical_dmg_percent;
	public int _cube_state_fever_down_count;
	public int _cube_state_fever_dmg_pecent;
	
	public int _cube_state_worker_tap_damage;
	public int _cube_state_worker_down_count;
	public int _cube_state_worker_atk_speed;
	public int _cube_state_worker_critical_percent;
	public int _cube_state_worker_critical_dmg_percent;
	public int _cube_state_hunt_time;
	public int _cube_state_add_monster_dmg;
	
	/// <summary>
	/// Per-cube tap damage. Slots 1 to 6 are used and slot 0 stays 0.
	/// </summary>
	public int[] _cube_state_have_damage = new int[7];
	

	public static CubeAddState Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(CubeAddState)) as CubeAddState;	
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
		// A cube counts only once CubeBuy marks it bought (state 1). An unbought cube keeps its
		// previous entry, which starts at 0.
		for(int i = 1; i < 7; i++)
		{
			if(CubeBuy.Instance._buy_cube_state[i] == 1)
			{
				// Example: a bought cube at level 3 with val01 of 5 adds 15.
				_cube_state_have_damage[i] = CubeBase.Instance._cube_level[i] * SlXmlMgr.Instance.GetInt("Cube", "val01", 10000+i);
			}
		}	
		
		// Tap damage is rebuilt here every frame, so any other assignment to it lasts only until
		// the next frame.
		_cube_state_tap_damage = _cube_state_have_damage[1] +_cube_state_have_damage[2] + _cube_state_have_damage[3] + _cube_state_have_damage[4] + _cube_state_have_damage[5] + _cube_state_have_damage[6];

	}
	
	/// <summary>
	/// Zeroes every cube stat except tap damage, which Update owns. WorkerItemList reloads before
	/// the zeroing, so it sees the values from before the reset.
	/// </summary>
	public void ResetState()
	{
		WorkerItemList.Instance.LoadAllState();
		
		_cube_state_critical_percent = 0;
		_cube_state_critical_dmg_percent = 0;
		_cube_state_fever_down_count = 0;
		_cube_state_fever_dmg_pecent = 0;
		
		_cube_state_worker_tap_damage = 0;
		_cube_state_worker_down_count = 0;
		_cube_state_worker_atk_speed = 0;
		_cube_state_worker_critical_percent = 0;
		_cube_state_worker_critical_dmg_percent = 0;
		_cube_state_hunt_time = 0;
		_cube_state_add_monster_dmg = 0;	
	}
	
	/// <summary>
	/// Only one numbered branch can run, because the selection is a single value. Each branch calls
	/// ResetState first, so stats from a previously equipped cube never carry over.
	/// </summary>
	public void EuipCubeState()
	{
		// A selection below 1 means no cube is equipped, so every bonus is cleared.
		if(CubeBase.Instance._cube_select_number < 1)
		{
			_cube_state_tap_damage = 0;
			_cube_state_critical_percent = 0;
			_cube_state_critical_dmg_percent = 0;
			_cube_state_fever_down_count = 0;
			_cube_state_fever_dmg_pecent = 0;
			
			_cube_state_worker_tap_damage = 0;
			_cube_state_worker_down_count = 0;
			_cube_state_worker_atk_speed = 0;
			_cube_state_worker_critical_percent = 0;
			_cube_state_worker_critical_dmg_percent = 0;
			_cube_state_hunt_time = 0;
			_cube_state_add_monster_dmg = 0;		
			
			WorkerItemList.Instance.LoadAllState();
		}
		
		if(CubeBase.Instance._cube_select_number == 1)
		{
			ResetState();
			// Each bonus is level times the table value from the cube's own row. For example,
			// level 4 with val02 of 3 gives 12.
			_cube_state_fever_down_count = CubeBase.Instance._cube_level[1]
				*SlXmlMgr.Instance.GetInt("Cube", "val02", 10001);	
		}
		
		if(CubeBase.Instance._cube_select_number == 2)
		{
			ResetState();
			_cube_state_critical_percent = CubeBase.Instance._cube_level[2]
				*SlXmlMgr.Instance.GetInt("Cube", "val02", 10002);
		}
		
		if(CubeBase.Instance._cube_select_number == 3)
		{
			ResetState();
			_cube_state_worker_atk_speed = CubeBase.Instance._cube_level[3]
				*SlXmlMgr.Instance.GetInt("Cube", "val02", 10003);	
			// This second reload runs after the attack speed bonus is set. The reload inside
			// ResetState ran while that bonus was still 0.
			WorkerItemList.Instance.LoadAllState();
		}
		
		if(CubeBase.Instance._cube_select_number == 4)
		{
			ResetState();
			_cube_state_fever_dmg_pecent = CubeBase.Instance._cube_level[4]
				*SlXmlMgr.Instance.GetInt("Cube", "val02", 10004);		
			_cube_state_worker_down_count = CubeBase.Instance._cube_level[4]
				*SlXmlMgr.Instance.GetInt("Cube", "val03", 10004);		
		}
		
		if(CubeBase.Instance._cube_select_number == 5)
		{
			ResetState();
			_cube_state_fever_down_count = CubeBase.Instance._cube_level[5]
				*SlXmlMgr.Instance.GetInt("Cube", "val02", 10005);
			_cube_state_fever_dmg_pecent = CubeBase.Instance._cube_level[5]
				*SlXmlMgr.Instance.GetInt("Cube", "val03", 10005);
			_cube_state_worker_down_count = CubeBase.Instance._cube_level[5]
				*SlXmlMgr.Instance.GetInt("Cube", "val04", 10005);
		}
		
		if(CubeBase.Instance._cube_select_number == 6)
		{
			ResetState();
			_cube_state_critical_percent = CubeBase.Instance._cube_level[6]
				*SlXmlMgr.Instance.GetInt("Cube", "val02", 10006);
			_cube_state_hunt_time = CubeBase.Instance._cube_level[6]
				*SlXmlMgr.Instance.GetInt("Cube", "val03", 10006);
			_cube_state_add_monster_dmg = CubeBase.Instance._cube_level[6]
				*SlXmlMgr.Instance.GetInt("Cube", "val04", 10006);
		}
		
		// Attack is recomputed before the UI refresh so the UI shows the new total.
		// CubeBase.LoadString calls back into this class's LoadString, so the stat labels are
		// written twice.
		MC2UserInfo.Instance.RealAtk();
		MC2UserInfo.Instance.UpdateUI();
		LoadString();
		CubeBase.Instance.LoadString();
	}
	
	public void LoadString()
	{
		// The loop bound comes from CubeBase._obj_equiping, so every label array indexed here
		// needs at least that many entries.
		for(int i = 1; i < CubeBase.Instance._obj_equiping.Length; i++)
		{
			CubeBase.Instance._cube_state_name_01[i].text = SlXmlMgr.Instance.GetUIText(10510);
			// This repeats the per-cube amount that Update adds to tap damage.
			CubeBase.Instance._cube_state_count_01[i].text = (CubeBase.Instance._cube_level[i]
				*SlXmlMgr.Instance.GetInt("Cube", "val01", 10000+i)).ToString();	
		}
		
		for(int i = 1; i < CubeBase.Instance._obj_equiping.Length; i++)
		{
			if(i == 1)
			{
				CubeBase.Instance._cube_state_name_02[i].text = SlXmlMgr.Instance.GetUIText(10513);
				CubeBase.Instance._cube_state_count_02[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val02", 10000+i)).ToString();
			}
			
			if(i == 2)
			{
				CubeBase.Instance._cube_state_name_02[i].text = SlXmlMgr.Instance.GetUIText(10511);
				// Shown as a percentage with two decimals. Level 4 with val02 of 25 gives 100,
				// which displays as 1.00; N formatting also adds the culture's group separators.
				CubeBase.Instance._cube_state_count_02[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val02", 10000+i)*0.01f).ToString("N2");
			}
			
			if(i == 3)
			{
				CubeBase.Instance._cube_state_name_02[i].text = SlXmlMgr.Instance.GetUIText(10517);
				// Scaled by 0.001 with three decimals. Level 4 with val02 of 250 displays as
				// 1.000.
				CubeBase.Instance._cube_state_count_02[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val02", 10000+i)*0.001f).ToString("N3");
			}
			
			if(i == 4)
			{
				CubeBase.Instance._cube_state_name_02[i].text = SlXmlMgr.Instance.GetUIText(10514);
				CubeBase.Instance._cube_state_count_02[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val02", 10000+i)).ToString();
				// Cubes 4 to 6 have extra lines using val03 and val04, which match the bonuses
				// EuipCubeState applies.
				CubeBase.Instance._cube_state_name_03[i].text = SlXmlMgr.Instance.GetUIText(10515);
				CubeBase.Instance._cube_state_count_03[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val03", 10000+i)).ToString();
			}
			
			if(i == 5)
			{
				CubeBase.Instance._cube_state_name_02[i].text = SlXmlMgr.Instance.GetUIText(10513);
				CubeBase.Instance._cube_state_count_02[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val02", 10000+i)).ToString();
				CubeBase.Instance._cube_state_name_03[i].text = SlXmlMgr.Instance.GetUIText(10514);
				CubeBase.Instance._cube_state_count_03[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val03", 10000+i)).ToString();
				CubeBase.Instance._cube_state_name_04[i].text = SlXmlMgr.Instance.GetUIText(10515);
				CubeBase.Instance._cube_state_count_04[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val04", 10000+i)).ToString();				
			}
			
			if(i == 6)
			{
				CubeBase.Instance._cube_state_name_02[i].text = SlXmlMgr.Instance.GetUIText(10511);
				CubeBase.Instance._cube_state_count_02[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val02", 10000+i)*0.01f).ToString("N2");
				CubeBase.Instance._cube_state_name_03[i].text = SlXmlMgr.Instance.GetUIText(10521);
				CubeBase.Instance._cube_state_count_03[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val03", 10000+i)).ToString();
				CubeBase.Instance._cube_state_name_04[i].text = SlXmlMgr.Instance.GetUIText(10525);
				CubeBase.Instance._cube_state_count_04[i].text = (CubeBase.Instance._cube_level[i]
					*SlXmlMgr.Instance.GetInt("Cube", "val04", 10000+i)).ToString();	
			}
		}
	}
}
