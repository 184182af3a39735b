/*
 * Buys cubes with diamonds in two steps. BuyCube checks the price, then either shows a not-enough
 * message or stores the cube in _slt_num and opens a confirmation popup. buyOk charges the price
 * of _slt_num, so it relies on BuyCube running first. It then marks the cube bought, swaps its
 * closed and open panels, plays an effect, shows a success message 2.5 seconds later and saves. At
 * startup, FlaseCubeLock swaps the panels back for cubes already bought.
 */
using UnityEngine;

public class CubeBuy : MonoBehaviour 
{
	private static CubeBuy _instance;
	
	public GameObject[] _close_pop;
	public GameObject[] _open_pop;
	public GameObject _effect;
	public GameObject _effect_parent;
	
	/// <summary>
	/// A value of 1 marks a bought cube. CubeAddState.Update reads this to decide which cubes add
	/// tap damage.
	/// </summary>
	public int[] _buy_cube_state;
	public int _slt_num;
	
	public static CubeBuy Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(CubeBuy)) as CubeBuy;	
			return _instance;
		}
	}
	
	void Start () 
	{
		Debug.Log("Start 05");
		StartCall();
	}
	
	public void StartCall()
	{
		FlaseCubeLock();
	}
	
	void Update () 
	{
	
	}
	
	public void BuyCube(int _num)
	{
		long _cube_buy_pride= SlXmlMgr.Instance.GetLong("Cube", "Price", 10000+_num);
		
		if(MC2UserInfo.Instance._have_diamond < _cube_buy_pride)
		{							
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20003);
			PopupPublicMsg.Instance.OnOneBtnPop();	
		}	
		
		// This condition and the one above are complementary, so exactly one of them runs.
		if(MC2UserInfo.Instance._have_diamond >= _cube_buy_pride)
		{
			_slt_num = _num;
			PopupPublicMsg.Instance.OnDiaUseCube();
		}		
		
		MC2UserInfo.Instance.UpdateUI();
	}
	
	public void buyOk()
	{
		// The price is read again from the table by _slt_num rather than stored from BuyCube.
		long _cube_buy_pride= SlXmlMgr.Instance.GetLong("Cube", "Price", 10000+_slt_num);
		MC2UserInfo.Instance._have_diamond = MC2UserInfo.Instance._have_diamond - _cube_buy_pride;
		
		GameRecord.Instance._spend_dia += _cube_buy_pride;
										
		_close_pop[_slt_num].gameObject.SetActive(false);
		_open_pop[_slt_num].gameObject.SetActive(true);
		_buy_cube_state[_slt_num] = 1;
	
		GameObject _ef = Instantiate(_effect) as GameObject;
		Vector3 theScaleRef = _ef.transform.localScale;
		_ef.transform.parent = _effect_parent.transform;
		_ef.transform.localPosition = new Vector3(0,0,0);
		_ef.transform.localScale = theScaleRef;
		// The success popup appears at 2.5 seconds, before the effect is destroyed at 3 seconds.
		Invoke("SuccessBuy", 2.5f);	
		
		Destroy(_ef, 3);
		
		MC2UserInfo.Instance.UpdateUI();
		
		// Saves right after the purchase so the bought state and the diamond deduction persist
		// together.
		SaveManager.Instance.SaveGameData();
	}
	
	public void FlaseCubeLock()
	{
		// Unlike the other cube loops, this one starts at 0, so slot 0 is also checked.
		for (int i = 0; i < _buy_cube_state.Length; i++)
		{
			if (_buy_cube_state[i] == 1)
			{
				_close_pop[i].gameObject.SetActive(false);
				_open_pop[i].gameObject.SetActive(true);
			}
		}
	}
	
	public void SuccessBuy()
	{
		PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20008);
		PopupPublicMsg.Instance.OnOnesuccessBtnPop();				
	}
	
}
