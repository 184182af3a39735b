/*
 * Upgrades cubes with soul stones. The cost is the table UpPrice times the current level. Levels
 * up to 7 always go up, and higher levels succeed at random. A success or failure popup follows
 * 2.5 seconds later, and success also recomputes equipped bonuses. LoadUpPrice fills CubeBase's
 * upgrade prices and formats them into labels, using letter suffixes for large values.
 */
using UnityEngine;

public class CubeUpgrade : MonoBehaviour
{
	private static CubeUpgrade _instance;
	
	public GameObject _parents;
	public GameObject[] _effect;
	
	public static CubeUpgrade Instance
	{
		get 
		{
			if( _instance == null)
				_instance = FindObjectOfType(typeof(CubeUpgrade)) as CubeUpgrade;	
			return _instance;
		}
	}
	
	void Start () 
	{
		
	}
	
	void Update () 
	{
	
	}
	
	public void UpgradeCube(int _num)
	{
		int _maxLv = SlXmlMgr.Instance.GetInt("Cube", "MaxLv", 10000+_num);			
		// The cost grows with the level: UpPrice 50 at level 3 costs 150.
		long _cube_up_pride= SlXmlMgr.Instance.GetLong("Cube", "UpPrice", 10000+_num) * CubeBase.Instance._cube_level[_num];

		// The three checks cannot overlap. A cube above its max level matches none of them and is
		// left unchanged.
		if(CubeBase.Instance._cube_level[_num] == _maxLv)
		{							
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20005);
			PopupPublicMsg.Instance.OnOneBtnPop();	
		}				
		
		if(CubeBase.Instance._cube_level[_num] < _maxLv 
		&& MC2UserInfo.Instance._have_soul_stone < _cube_up_pride)
		{							
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20002);
			PopupPublicMsg.Instance.OnOneBtnPop();	
		}					
		
		if(CubeBase.Instance._cube_level[_num] < _maxLv 
		&& MC2UserInfo.Instance._have_soul_stone >= _cube_up_pride)
		{						
			for (int i = 1; i < _effect.Length; i++)
			{
				if (_num == i)
				{
					GameObject _ef = Instantiate(_effect[i]) as GameObject;
					Vector3 theScaleRef = _ef.transform.localScale;
					_ef.transform.parent = _parents.transform;
					_ef.transform.localPosition = new Vector3(0,0,0);
					_ef.transform.localScale = theScaleRef;
					
					Destroy(_ef, 3.0f);
				}	
			}
			
			// Soul stones are spent before the roll below, so a failed attempt still costs the
			// full price.
			MC2UserInfo.Instance._have_soul_stone = MC2UserInfo.Instance._have_soul_stone - _cube_up_pride;
			
			GameRecord.Instance._spend_soul += _cube_up_pride; 
			
			// Any cube at level 7 or lower always moves up one level.
			if(CubeBase.Instance._cube_level[_num] <= 7)
			{
				CubeBase.Instance._cube_level[_num]++;		
				Invoke("SuccessUpgrade", 2.5f);
			}
			
			else if(CubeBase.Instance._cube_level[_num] > 7)
			{
				// Random.Range with ints excludes the upper bound, giving 0 to 10. Rolls 0 to 3
				// succeed, which is 4 chances in 11.
				int _count = Random.Range(0, 11);
				Debug.Log(_count);
				
				if(_count >= 0 && _count <= 3)
				{	
					CubeBase.Instance._cube_level[_num]++;
					Invoke("SuccessUpgrade", 2.5f);
				}
				
				else if(_count > 3)
				{
					GameRecord.Instance._total_fail_cube++;
					Invoke("FailUpgrade", 2.5f);
				}		
			}
			
		}			
		
		// Labels refresh immediately. The bonuses are recomputed only when SuccessUpgrade runs.
		CubeBase.Instance.LoadString();	
		MC2UserInfo.Instance.UpdateUI();	
	}
	
	public void LoadUpPrice()
	{
		for(int i = 1; i < CubeBase.Instance._obj_equiping.Length; i++)
		{
			CubeBase.Instance._cube_up_price[i] =  
				SlXmlMgr.Instance.GetLong("Cube", "UpPrice", 10000+i) * CubeBase.Instance._cube_level[i];	
			
			long pride = CubeBase.Instance._cube_up_price[i];
			UILabel uiLabel = CubeBase.Instance._label_cube_up_price[i];
			uiLabel.text = "+" + pride.ToString();

			long _mod1k = 1*100;
			long _mod1A = 100;
			long _mod1B = _mod1A*_mod1k;
			long _mod1C = _mod1B*_mod1k;
			long _mod1D = _mod1C*_mod1k;
			long _mod1E = _mod1D*_mod1k;
			long _mod1F = _mod1E*_mod1k;
			long _mod1G = _mod1F*_mod1k;
			long _mod1H = _mod1G*_mod1k;
			long _mod1I = _mod1H*_mod1k;

			// Tiers nest, so the deepest tier exceeded sets the final text. For example, 250
			// becomes "x2.5 A" and 12345 becomes "x1.2 B". Values of 100 or less keep the "+"
			// text.
			if(pride > _mod1A)
			{
				uiLabel.text = "x" + (pride/_mod1A) + "."  + ((pride%_mod1A)/(_mod1A/10)) + " A";
				
				if(pride > _mod1B)
				{
					// _mod1k*10 is 1000, which equals _mod1B/10, so this line uses the same
					// one-decimal rule as the other tiers.
					uiLabel.text = "x" + (pride/_mod1B) + "."  + ((pride%_mod1B)/(_mod1k*10)) + " B";
					
					if(pride > _mod1C)
					{
						uiLabel.text = "x" + (pride/_mod1C) + "."  + ((pride%_mod1C)/(_mod1C/10)) + " C";
					
						if(pride > _mod1D)
						{
							uiLabel.text = "x" + (pride/_mod1D) + "."  + ((pride%_mod1D)/(_mod1D/10)) + " D";
						
							if(pride > _mod1E)
							{
								uiLabel.text = "x" + (pride/_mod1E) + "."  + ((pride%_mod1E)/(_mod1E/10)) + " E";

								if(pride > _mod1F)
								{
									uiLabel.text = "x" + (pride/_mod1F) + "."  + ((pride%_mod1F)/(_mod1F/10)) + " F";
 
									if(pride > _mod1G)
									{
										uiLabel.text = "x" + (pride/_mod1G) + "."  + ((pride%_mod1G)/(_mod1G/10)) + " G";
		
										if(pride > _mod1H)
										{
											uiLabel.text = "x" + (pride/_mod1H) + "."  + ((pride%_mod1H)/(_mod1H/10)) + " H";

											if(pride > _mod1I)
											{
												uiLabel.text = "x" + (pride/_mod1I) + "."  + ((pride%_mod1I)/(_mod1I/10)) + " I";
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public void SuccessUpgrade()
	{
		PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20006);
		PopupPublicMsg.Instance.OnOnesuccessBtnPop();						
		// Recomputes bonuses for the equipped cube, so a new level only changes stats if that cube
		// is equipped.
		CubeAddState.Instance.EuipCubeState();
	}
	
	public void FailUpgrade()
	{
		PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20007);
		PopupPublicMsg.Instance.OnOneBtnPop();	
	}
}
