/*
 * Bridges Unity to in-app billing code on the Android side through the current UnityPlayer
 * activity. Awake keeps one instance alive across scene loads and fetches the activity. Start
 * sends the license key via InAppInit, and InAppBuyItem stores the requested item id before asking
 * the Java side to buy it. InAppConsumeResult_J parses a JSON result string and, on success,
 * credits the item named by the last InAppBuyItem call. That stored id is the only link between a
 * purchase request and its reward.
 */
using UnityEngine;
using System;
using SimpleJSON;

/// <summary>
/// 유니티에서 사용되는 인앱 스크립트 클래스 - For Ghost
/// </summary>
public class GhInApp : MonoBehaviour
{
#region Defines
	const string _r = "YOUR_CLIENT_KEY";//Client_Key
#endregion

#region Private members
	
	/// <summary>
	/// Set by Awake to the surviving instance; GetInstance falls back to a scene search.
	/// </summary>
	private static GhInApp _instance;
	/// <summary>
	/// Activity whose Java methods InAppInit_U and InAppBuyItem_U are invoked; set only in Awake.
	/// </summary>
	private AndroidJavaObject    curActivity;
    private AndroidJavaClass     firstPluginJc;
    
    int _itemID;
    
    string _accesToken  = string.Empty;
    
	string _clientID   = "client_id=YOUR_CLIENT_ID.apps.googleusercontent.com";

    string _payLoad = string.Empty;
    /// <summary>
    /// Item id of the latest purchase request; InAppConsumeResult_J chooses the reward by it.
    /// </summary>
    string _strItemId = string.Empty;
#endregion
#region Public Property

#endregion

#region Static Method

/// <summary>
/// Returns the cached instance, or searches the scene while it is null; the result stays null if no
/// GhInApp exists.
/// </summary>
public static GhInApp GetInstance()
{

	if( _instance == null ) {
		
		GhInApp obj = FindObjectOfType( typeof( GhInApp ) ) as GhInApp;
		
		if ( obj == null ) {
		}
		
		_instance = obj;					
	}
	return _instance;
}
#endregion
#region Unity Event Methods
	/// <summary>
	/// MonoBehaviour::Awake()
	/// </summary>

private void Awake()
{
	// A second copy destroys its own GameObject, so only the first instance handles billing.
	if( _instance != null )
    {
		Destroy(gameObject);
		return;
	}

	_instance = this;
	// Survives scene loads, keeping curActivity and _strItemId across them.
	DontDestroyOnLoad (gameObject);


	AndroidJavaClass jc =  new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	// UnityPlayer.currentActivity is the running Android activity; every Java call in this class
	// goes through it.
	curActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
    Debug.Log(curActivity);

}

private void Start()
{
    Debug.Log("Start 02");

	// Billing initialization runs only after Awake has set curActivity.
	InAppInit();
}
#endregion

public void InAppInit()
{
    string publick_key = "YOUR_LICENSE_PUBLIC_KEY";
	// Passes the key and a true flag as the two arguments of InAppInit_U.
	curActivity.Call("InAppInit_U", new object[]{publick_key, true});
}

	private void InAppInitResult_J(string strResult)
	{

	}

	public void InAppBuyItem(string itemID)
	{
        // Stored before the call so the later consume result is matched to this item. A second
        // purchase started before the first result arrives overwrites it.
        _strItemId = itemID;

		Debug.Log("enter");
		// _payLoad is sent as the second argument.
		curActivity.Call("InAppBuyItem_U", new object[]{_strItemId, _payLoad});
        

	}

	private void InAppBuyItemResult_J(string strResult)
	{
        if (strResult == "0")
			return;		
	}

    private void InAppConsumeResult_J(string strResult)
    {
        Debug.Log("진입성공");
        Debug.Log("InAppConsumeResult_J received");
        var product = JSONNode.Parse(strResult);
        // Result 0 takes the success path; if reading Result throws, result stays -1 and only the
        // failure log runs.
        int result = -1;
        try
        {
            result = product["Result"].AsInt;
        }
        catch (Exception)
        {
            result = -1;
        }

        switch (result)
        {
            case 0:
                JSONNode purchaseData;
                try
                {
                    // purchaseData is a JSON string nested inside the result and is parsed before
                    // any grant, so if this parse throws, no reward is given and the catch logs
                    // the error.
                    purchaseData = JSONNode.Parse(product["purchaseData"].Value);

                    // Diamond packs: each id adds its amount to the balance and to the bought
                    // total, shows its success text and saves. The amounts triple from pack to
                    // pack: 180, 540, 1620, 4860, 14580.
                    if (_strItemId == "180_diamond")
                    {  
                        MC2UserInfo.Instance._have_diamond += 180;
                        MC2UserInfo.Instance.UpdateUI();
                        GameRecord.Instance._total_bought_dia += 180;
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20014);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
                        SaveManager.Instance.SaveGameData();
                    }
                    else if (_strItemId == "540diamond")
                    {                          
                        MC2UserInfo.Instance._have_diamond += 540;
                        MC2UserInfo.Instance.UpdateUI();
                        GameRecord.Instance._total_bought_dia += 540;
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20015);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
                        SaveManager.Instance.SaveGameData();
                    }
                    else if (_strItemId == "1620diamond")
                    {                          
                        MC2UserInfo.Instance._have_diamond += 1620;
                        MC2UserInfo.Instance.UpdateUI();
                        GameRecord.Instance._total_bought_dia += 1620;
                        SaveManager.Instance.SaveGameData();
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20016);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
                    }
                    else if (_strItemId == "4860diamond")
                    {                          
                        MC2UserInfo.Instance._have_diamond += 4860;
                        MC2UserInfo.Instance.UpdateUI();
                        GameRecord.Instance._total_bought_dia += 4860;
                        SaveManager.Instance.SaveGameData();
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20017);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
                    }
                    else if (_strItemId == "14580diamond")
                    {
                        MC2UserInfo.Instance._have_diamond += 14580;
                        MC2UserInfo.Instance.UpdateUI();
                        GameRecord.Instance._total_bought_dia += 14580;
                        SaveManager.Instance.SaveGameData();
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20018);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
                    }
                    else if (_strItemId == "noads") //no ADs
                    {
                        // Ad removal sets FrontADS._ads_state to 1 and refreshes the slider before
                        // saving.
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20042);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
                        FrontADS.Instance._ads_state = 1;
                        FrontADS.Instance.ShowSlider();
                        SaveManager.Instance.SaveGameData();
                    }
                    else if (_strItemId == "bgset") // 200다이아 구매
                    {
                        // Starter bundle: closes the sale popup, grants 200 diamonds, marks
                        // BeginerSale as bought, unlocks avatar 3 and cube 5, then saves once at
                        // the end.
                        PopupPublicMsg.Instance.OffSalePop();
                        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20059);
                        PopupPublicMsg.Instance.OnOnesuccessBtnPop();

                        MC2UserInfo.Instance._have_diamond += 200;
                        MC2UserInfo.Instance.UpdateUI();
                        GameRecord.Instance._total_bought_dia += 200;
                        BeginerSale.Instance._buy_state = 1;


                        // 주요보상 : 아바타 index[3]
                        AvatarBuy.Instance._buy_avatar_state[3] = 1;
                        AvatarBuy.Instance._close_pop[3].gameObject.SetActive(false);
                        AvatarBuy.Instance._open_pop[3].gameObject.SetActive(true);

                        // 주요보상 : 큐브 index[5]
                        CubeBuy.Instance._buy_cube_state[5] = 1;
                        CubeBuy.Instance._close_pop[5].gameObject.SetActive(false);
                        CubeBuy.Instance._open_pop[5].gameObject.SetActive(true);

                        SaveManager.Instance.SaveGameData();
                    }
             

                    // Runs for every id, including one that matches no branch and so gets no
                    // reward. If this line throws, any grant above has already been applied and
                    // saved.
                    Debug.Log(string.Format("{0}", purchaseData["orderId"].Value));
                }
                catch (Exception e)
                {
                    Debug.Log("InAppConsume Failed " + e.ToString());
                }
                break;//JSON Case      
            default:
                // Any non-zero result only logs; nothing is granted.
                Debug.Log("InAppConsume Failed");
                break;//Default
        }

    }



}
