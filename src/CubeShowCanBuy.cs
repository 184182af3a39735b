/*
 * Every frame, for cubes 1 to 6, shows a cannot-buy overlay when diamonds are below the buy price
 * and a cannot-upgrade overlay when soul stones are below the upgrade price, and hides each
 * overlay otherwise. Prices come from CubeBase arrays filled by LoadBuyPrice and LoadUpPrice.
 */
using UnityEngine;

public class CubeShowCanBuy : MonoBehaviour
{
	private static CubeShowCanBuy _instance;
		
	public GameObject[] _obj_buy_active;
	public GameObject[] _obj_up_active;
	
	public static CubeShowCanBuy Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(CubeShowCanBuy)) as CubeShowCanBuy;	
			return _instance;
		}
	}
	
	void Start () 
	{
		 
	}
	
	// Update is called once per frame
	void Update () 
	{
		ShowBtnUi();
	}
	
	public void ShowBtnUi()
	{
		// The fixed range 1 to 6 means both overlay arrays and both price arrays need at least 7
		// entries.
		for(int i = 1; i < 7; i++)
		{
			// This pair of conditions is complementary, so each overlay is set on every frame.
			if(MC2UserInfo.Instance._have_diamond >= CubeBase.Instance._cube_buy[i])
			{
				_obj_buy_active[i].gameObject.SetActive(false);
			}
			if(MC2UserInfo.Instance._have_diamond < CubeBase.Instance._cube_buy[i])
			{
				_obj_buy_active[i].gameObject.SetActive(true);
			}
		}
		
		for(int i = 1; i < 7; i++)
		{
			if(MC2UserInfo.Instance._have_soul_stone >= CubeBase.Instance._cube_up_price[i])
			{
				_obj_up_active[i].gameObject.SetActive(false);
			}
			if(MC2UserInfo.Instance._have_soul_stone < CubeBase.Instance._cube_up_price[i])
			{
				_obj_up_active[i].gameObject.SetActive(true);
			}
		}
	}
}
