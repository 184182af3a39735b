/*
 * Holds the cube data shared by the other cube classes: the selected index, per-cube levels, buy
 * and upgrade prices, and UI labels indexed by cube number. LoadString refreshes names,
 * descriptions and level labels, then updates CubeAddState's stat labels, CubeUpgrade's upgrade
 * prices and the buy prices, in that order.
 */
using UnityEngine;

public class CubeBase : MonoBehaviour 
{
	private static CubeBase _instance;
	
	/// <summary>
	/// Equipped cube index. CubeAddState treats values below 1 as no cube.
	/// </summary>
	public int _cube_select_number;
	public int[] _cube_level;
	/// <summary>
	/// Filled from index 1 by LoadBuyPrice and LoadUpPrice. Entries stay 0 until then.
	/// </summary>
	public long[] _cube_buy = new long[17];
	public long[] _cube_up_price = new long[17];
	
	public UILabel[] _label_cube_level;
	public UILabel[] _cube_name;
	public UILabel[] _cube_ment;
	
	public UILabel[] _label_cube_up_price;
	public UILabel[] _label_cube_buy;
	
	public UISprite _sprite_cube_current;
	
	public GameObject[] _obj_drop_cube;
	public GameObject[] _obj_equiping;
	
	public UILabel[] _cube_state_name_01;
	public UILabel[] _cube_state_name_02;
	public UILabel[] _cube_state_name_03;
	public UILabel[] _cube_state_name_04;
	public UILabel[] _cube_state_name_05;
	public UILabel[] _cube_state_name_06;

	public UILabel[] _cube_state_count_01;
	public UILabel[] _cube_state_count_02;
	public UILabel[] _cube_state_count_03;
	public UILabel[] _cube_state_count_04;
	public UILabel[] _cube_state_count_05;
	public UILabel[] _cube_state_count_06;


	public static CubeBase Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(CubeBase)) as CubeBase;	
			return _instance;
		}
	}
	
	void Start () 
	{

	}

	void Update ()
	{

	}

	public void LoadString()
	{
		for(int i = 1; i < _cube_name.Length; i++)
		{
			_cube_name[i].text = SlXmlMgr.Instance.GetUIText(10600+i);
			_cube_ment[i].text = SlXmlMgr.Instance.GetUIText(10700+i);
			
			// Text and description ids are offset by cube number: cube 2 uses 10602 and 10702.
			_label_cube_level[i].text = "Lv. " + _cube_level[i].ToString();
			
			// A cube at exactly its table max level shows "Lv. Max" instead of a number.
			if(_cube_level[i] == SlXmlMgr.Instance.GetInt("Cube", "MaxLv", 10000+i))
			{
				_label_cube_level[i].text = "Lv. Max".ToString();
			}
		}
		
		CubeAddState.Instance.LoadString();
		CubeUpgrade.Instance.LoadUpPrice();
		LoadBuyPrice();
	}
	
	public void LoadBuyPrice()
	{
		// This loop is bounded by CubeBuy's bought-state array, so _cube_buy and _label_cube_buy
		// must be at least that long.
		for(int i = 1; i < CubeBuy.Instance._buy_cube_state.Length; i++)
		{
			_cube_buy[i] = SlXmlMgr.Instance.GetLong("Cube", "Price", 10000+i);
			long pride = _cube_buy[i];
			UILabel uiLabel = _label_cube_buy[i];
			uiLabel.text = pride.ToString();	
		}
	}
}
