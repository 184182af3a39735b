/*
 * Holds the label arrays for the tap item list. It also holds three purchase flags, which
 * TapItemDiaLearn.buyOk sets to 1 after items 13, 17 and 18 are bought with diamonds.
 */
using UnityEngine;

public class TapItemBase : MonoBehaviour 
{
	private static TapItemBase _instance;
	public UILabel[] _label_tap_item_name;
	public UILabel[] _label_tap_item_price;
	public UILabel[] _label_tap_item_atk;
	public UILabel[] _label_tap_item_current_atk;
	public UILabel[] _label_tap_item_level;

	public int _buy_state_13;
	public int _buy_state_17;
	public int _buy_state_18;

	public static TapItemBase Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(TapItemBase)) as TapItemBase;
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
}
