/*
 * Gates the rewarded Unity Ads button behind a cooldown, where _state 0 means cooling down and 1
 * means ready. Update counts _cool_time down and switches to ready at zero. ShowAD either explains
 * the wait or asks GameManager.UnityAdsShow for an ad. ShowCool, called by UnityAdsShow when the
 * ad call reports success, pays the reward and restarts the cooldown.
 */
using UnityEngine;									// MonoBehaviour
using System.Collections;							// IEnumerator
using System.Collections.Generic;					// List<>
using System;

public class ShowUnityADS : MonoBehaviour
{
    private static ShowUnityADS _instance;                                        // Singleton

    public GameObject _can_not_show;
    /// <summary>
    /// GameManager's Start and StartInit set this to 0, so each launch begins with a countdown.
    /// </summary>
    public int _state;
    public float _cool_time;
    /// <summary>
    /// Full cooldown length; _cool_time is reset to it whenever a countdown finishes, so the next
    /// countdown starts from the full value.
    /// </summary>
    public float _cool_time_target;
    public UILabel _label_cool_time;

    public static ShowUnityADS Instance                                    // ShowUnityADS 을 싱글톤화
    {
        get
        {
            if (_instance == null)                                        // 전역에서 Instance 로 자신에게 접근하고 있을 때,
            {
                _instance = FindObjectOfType(typeof(ShowUnityADS)) as ShowUnityADS;
            }
            return _instance;
        }
    }

    // ================================================================================
    // Process
    //
    private void Start()
    {
    }

    private void Update()
    {
        if (_state == 0)
        {
            _cool_time -= Time.deltaTime;
            // "N0" rounds to whole seconds, so 29.6 seconds remaining shows "30 s".
            _label_cool_time.text = _cool_time.ToString("N0") + " s";

            // At expiry the timer is refilled before the switch to ready, and it stays full while
            // waiting.
            if (_cool_time <= 0)
            {
                _cool_time = _cool_time_target;
                _state = 1;
                _can_not_show.gameObject.SetActive(false);
            }
        }
    }

    // ================================================================================
    // Function
    //

    public void ShowAD()
    {
        if (_state == 0)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20039);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }
        else if (_state == 1)
        {
            // Counted when the ad is requested, whether or not UnityAdsShow reports success.
            GameRecord.Instance._total_show_ads += 1;
            GameManager.Instance.UnityAdsShow();
        }
    }

    public void ShowCool()
    {
        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20040);
        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
        // Back to cooling down with the cover visible; the countdown starts from the
        // _cool_time_target value set at the last expiry.
        _state = 0;
        _can_not_show.gameObject.SetActive(true);

        // Random.Range with ints excludes the upper bound, so the reward is 10 to 25 diamonds.
        int rand = UnityEngine.Random.Range(10, 26);
        MC2UserInfo.Instance._have_diamond += rand;
        MC2UserInfo.Instance.UpdateUI();
        SaveManager.Instance.SaveGameData();
    }
}
