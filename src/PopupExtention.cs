/*
 * Handles buying one more level of dirt storage and showing what it costs and gives.
 * ExtentionDirtBtn checks the level cap and the dirt held in MC2UserInfo. If the purchase can't
 * happen, it shows a message through PopupPublicMsg; otherwise it spends the dirt, raises the
 * storage cap and the next cost, and saves. Every call then ends in AllStringload, which refreshes
 * the labels through three formatters sharing one scheme: a whole part, one truncated decimal
 * digit and a suffix letter a to i, each letter a further factor of 100.
 */
using UnityEngine;

public class PopupExtention : MonoBehaviour {

	private static PopupExtention _instance;
	
	/// <summary>
	/// Finds the PopupExtention in the scene on first access and caches it; the result is null if
	/// the scene has none.
	/// </summary>
	public static PopupExtention Instance
	{
		get
		{
			
			
			if (_instance == null) _instance = FindObjectOfType (typeof(PopupExtention)) as PopupExtention;
			return _instance;
		}
	}

	public GameObject _effect;
	public GameObject _parent;

	/// <summary>
	/// Cost of the next extension, defaulting to 1,500,000,000 and raised by that same amount after
	/// each purchase, so from the defaults the n-th purchase costs n times 1,500,000,000.
	/// </summary>
	public long _extention_need_dirt = 1500000000L;
	
	/// <summary>
	/// Amount each extension adds to MC2UserInfo._have_dirt_max, also used for the after-extension
	/// preview.
	/// </summary>
	public long _extention_dirt_count = 2000000000L;

	/// <summary>
	/// Count of purchased extensions, clamped to _extention_max_level; equality with the max is
	/// what both the button and AllStringload treat as finished.
	/// </summary>
	public int _extention_level;
	
	public int _extention_max_level = 9999;

	public long _arti_dirt_max = 100000000000L;

	public UILabel _label_current_dirt	;
	public UILabel _label_after_dirt	;
	public UILabel _label_need_dirt	;
	public UILabel _label_current_level	;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public void ExtentionDirtBtn()
	{	
		// The three checks are separate ifs, not else branches; for a level from 0 to the max
		// exactly one matches, and the label refresh at the end runs after a refused purchase too.
		if(_extention_level == _extention_max_level)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20004);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}

		if(_extention_level < _extention_max_level && MC2UserInfo.Instance._have_dirt < _extention_need_dirt)
		{
			PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20001);
			PopupPublicMsg.Instance.OnOneBtnPop();
		}
		
		if(_extention_level < _extention_max_level && MC2UserInfo.Instance._have_dirt >= _extention_need_dirt)
		{
			GameObject effect = Instantiate(_effect) as GameObject;
			
			Vector3 tScaleSaver = effect.transform.localScale; //현재 레벨의 로컬 스케일 지역변수에 저장.
			
			// Assigning transform.parent keeps the world scale, which rewrites localScale, so the
			// scale saved above is put back afterwards.
			effect.transform.parent =  _parent.transform; //아바타 attach
			effect.transform.localPosition = new Vector3(0f,0f,0f); //위치 
			effect.transform.localScale = tScaleSaver; //스케일값을 저장된 값으로 변경.
			
			Destroy(effect, 3f);

			// Example from defaults: at level 0 with 2,000,000,000 dirt and a cap of C, the player
			// ends with 500,000,000 dirt, a cap of C + 2,000,000,000, a next cost of 3,000,000,000
			// and level 1.
			MC2UserInfo.Instance._have_dirt -= _extention_need_dirt;

			GameRecord.Instance._spend_dirt += _extention_need_dirt;
			
			// Clamps the lifetime spending record at 8e18, which leaves room below long.MaxValue
			// for one more addition before it is clamped again.
			if(GameRecord.Instance._spend_dirt > 8000000000000000000L)
			{	
				GameRecord.Instance._spend_dirt = 8000000000000000000L;
			}

			MC2UserInfo.Instance._have_dirt_max += _extention_dirt_count;

			//다음 필요갯수 증가
			_extention_need_dirt += 1500000000L;

			_extention_level += 1;
			
			if(_extention_level >= _extention_max_level)
			{	
				_extention_level = _extention_max_level;
			}

			// Saves once after all the changes above, so dirt, cap, cost and level are written
			// together.
			SaveManager.Instance.SaveGameData();
			Debug.Log("저장완료");

		}
		AllStringload();
		MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
		MC2UserInfo.Instance.ChangeNumToStringMaxDirt();

		Debug.Log(_extention_need_dirt);
		Debug.Log(MC2UserInfo.Instance._have_dirt_max);
	}

	/// <summary>
	/// Fills the level label and the three number labels; the max-level branch runs last so it
	/// overwrites the level text and replaces the preview and cost with dashes.
	/// </summary>
	public void AllStringload()
	{
		_label_current_level.text = "lv. " + _extention_level.ToString();
		ChangeNumToStringHaveMax();
		ChangeNumToStringAfterExtention();
		ChangeNumToStringNeedDirt();

		if(_extention_level == _extention_max_level)
		{
			_label_current_level.text = "lv. max ";
			_label_after_dirt.text = "-";
			_label_need_dirt.text = "-";
		}

	}

	/// <summary>
	/// The thresholds j10 to j1000000000 are 100, 10^4, 10^6 up to 10^18, and each nested test that
	/// passes overwrites the text, so the highest tier the value exceeds wins. The decimal digit is
	/// the remainder divided by a tenth of the tier, truncated. Example: 3,456,789 exceeds 10^6 but
	/// not 10^8, giving 3 and 456,789 / 100,000 = 4, so "3.4 c". Values of 100 or less, including
	/// zero and negatives, stay as plain digits.
	/// </summary>
	public void ChangeNumToStringHaveMax()
	{
		long sva = MC2UserInfo.Instance._have_dirt_max;

		long k10 = 100L;
		
		long j10=100L;
		
		long j100=j10*k10;
		
		long j1000=j100*k10;
		
		long j10000=j1000*k10;
		
		long j100000=j10000*k10;
		
		long j1000000=j100000*k10;
		
		long j10000000=j1000000*k10;
		
		long j100000000=j10000000*k10;
		
		long j1000000000=j100000000*k10;
		
		UILabel hum = _label_current_dirt;
		
		hum.text = sva.ToString();
		if(sva>j10)
		{
			hum.text = (sva/j10).ToString()+"."+ (sva%j10/10L).ToString() +" a";
			
			if(sva>j100)
			{
				hum.text = (sva/j100).ToString()+"."+ (sva%j100/1000L).ToString()+" b";
				
				if(sva>j1000)
				{
					hum.text = (sva/j1000).ToString()+"."+ (sva%j1000/100000L).ToString()+" c";
					
					if(sva>j10000)
					{
						hum.text = (sva/j10000).ToString()+"."+ (sva%j10000/10000000L).ToString()+" d";
						
						if(sva>j100000)
						{
							hum.text = (sva/j100000).ToString()+"."+ (sva%j100000/1000000000L).ToString()+" e";
							
							if(sva>j1000000)
							{
								hum.text = (sva/j1000000).ToString()+"."+ (sva%j1000000/100000000000L).ToString()+" f";
								
								if(sva>j10000000)
								{
									hum.text = (sva/j10000000).ToString()+"."+ (sva%j10000000/10000000000000L).ToString()+" g";
									
									if(sva>j100000000)
									{
										hum.text = (sva/j100000000).ToString()+"."+ (sva%j100000000/1000000000000000L).ToString()+" h";
										
										if(sva>j1000000000)
										{
											hum.text = (sva/j1000000000).ToString()+"."+ (sva%j1000000000/100000000000000000L).ToString()+" i";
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

	
	/// <summary>
	/// Same scheme for the cap after one more extension. Example: 98,000,000 + 2,000,000,000 =
	/// 2,098,000,000 exceeds 10^8 but not 10^10, so the label reads "20.9 d".
	/// </summary>
	public void ChangeNumToStringAfterExtention()
	{
		long k10 = 100L;
		long sva = MC2UserInfo.Instance._have_dirt_max + _extention_dirt_count;
		
		long j10=100L;
		
		long j100=j10*k10;
		long j1000=j100*k10;
		long j10000=j1000*k10;
		long j100000=j10000*k10;
		
		long j1000000=j100000*k10;
		long j10000000=j1000000*k10;
		
		long j100000000=j10000000*k10;
		long j1000000000=j100000000*k10;
		
		UILabel hum = _label_after_dirt;
		
		hum.text = sva.ToString();
		if(sva>j10)
		{
			hum.text = (sva/j10).ToString()+"."+ (sva%j10/10L).ToString() +" a";

			if(sva>j100)
			{
				hum.text = (sva/j100).ToString()+"."+ (sva%j100/1000L).ToString()+" b";
				
				if(sva>j1000)
				{
					hum.text = (sva/j1000).ToString()+"."+ (sva%j1000/100000L).ToString()+" c";
					
					if(sva>j10000)
					{
						hum.text = (sva/j10000).ToString()+"."+ (sva%j10000/10000000L).ToString()+" d";
						
						if(sva>j100000)
						{
							hum.text = (sva/j100000).ToString()+"."+ (sva%j100000/1000000000L).ToString()+" e";
							
							if(sva>j1000000)
							{
								hum.text = (sva/j1000000).ToString()+"."+ (sva%j1000000/100000000000L).ToString()+" f";
								
								if(sva>j10000000)
								{
									hum.text = (sva/j10000000).ToString()+"."+ (sva%j10000000/10000000000000L).ToString()+" g";
									
									if(sva>j100000000)
									{
										hum.text = (sva/j100000000).ToString()+"."+ (sva%j100000000/1000000000000000L).ToString()+" h";
										
										if(sva>j1000000000)
										{
											hum.text = (sva/j1000000000).ToString()+"."+ (sva%j1000000000/100000000000000000L).ToString()+" i";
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
	
	/// <summary>
	/// Same scheme for the current cost; the default 1,500,000,000 gives 15 and a remainder of 0,
	/// so "15.0 d".
	/// </summary>
	public void ChangeNumToStringNeedDirt()
	{
		long k10 = 100L;
		long sva = _extention_need_dirt;
		
		long j10=100L;
		
		long j100=j10*k10;
		long j1000=j100*k10;
		long j10000=j1000*k10;
		long j100000=j10000*k10;
		
		long j1000000=j100000*k10;
		long j10000000=j1000000*k10;
		
		long j100000000=j10000000*k10;
		long j1000000000=j100000000*k10;
		
		UILabel hum = _label_need_dirt;
		
		hum.text = sva.ToString();
		if(sva>j10)
		{
			hum.text = (sva/j10).ToString()+"."+ (sva%j10/10L).ToString() +" a";

			if(sva>j100)
			{

				hum.text = (sva/j100).ToString()+"."+ (sva%j100/1000L).ToString()+" b";
				if(sva>j1000)
				{
					hum.text = (sva/j1000).ToString()+"."+ (sva%j1000/100000L).ToString()+" c";
					
					if(sva>j10000)
					{
						hum.text = (sva/j10000).ToString()+"."+ (sva%j10000/10000000L).ToString()+" d";
						
						if(sva>j100000)
						{
							hum.text = (sva/j100000).ToString()+"."+ (sva%j100000/1000000000L).ToString()+" e";
							
							if(sva>j1000000)
							{
								hum.text = (sva/j1000000).ToString()+"."+ (sva%j1000000/100000000000L).ToString()+" f";
								
								if(sva>j10000000)
								{
									hum.text = (sva/j10000000).ToString()+"."+ (sva%j10000000/10000000000000L).ToString()+" g";
									
									if(sva>j100000000)
									{
										hum.text = (sva/j100000000).ToString()+"."+ (sva%j100000000/1000000000000000L).ToString()+" h";
										
										if(sva>j1000000000)
										{
											hum.text = (sva/j1000000000).ToString()+"."+ (sva%j1000000000/100000000000000000L).ToString()+" i";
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
