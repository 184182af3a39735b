/*
 * Central startup and services hub: Awake and Start create the ad views, activate Google Play
 * Games, initialize Unity Ads and apply the push toggle. They then have other singletons load
 * their saved state and apply the saved sound and drop-effect settings. Update turns tap counts on
 * GameTapDirtBtn into a best taps-per-second figure over five-second windows, and BestStageLB
 * reports that figure with two other records to leaderboards. The remaining public methods are
 * entry points for UI and other scripts, such as ShowUnityADS, which reaches Unity Ads through
 * UnityAdsShow and gets its reward through ShowCool.
 */
using System;									// System.Action; Console.WriteLine()
using System.Collections;						// IEnumerator
using System.Collections.Generic;				// List<>
using UnityEngine;								// MonoBehaviour
using UnityEngine.Advertisements;

using System.Xml;  //XmlDocument 스타일의 xml 라이브러리
using System.Xml.XPath;  //XPath 를 사용하기 위해
using System.IO;  //파일I/O를 위해 사용
using System.Security.Cryptography;
using System.Net.NetworkInformation;

using GoogleMobileAds.Api;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using IgaworksUnityAOS;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms.GameCenter;


public class GameManager : SaveComponent
{
    /// <summary>
    /// Set lazily by Instance; Awake never assigns it.
    /// </summary>
    private static GameManager _instance;                                        // Singleton

    /// <summary>
    /// Bottom 360x50 banner; Start destroys the one made in Awake and builds a replacement.
    /// </summary>
    private BannerView bannerView;
    /// <summary>
    /// Public 300x250 rectangle at the top, loaded but hidden in Awake and Start, so it appears
    /// only when another script calls Show on it.
    /// </summary>
    public BannerView bannerView01;
    /// <summary>
    /// Interstitial shown by FrontAdsShow; FrontReloaded replaces it with a newly requested one.
    /// </summary>
    private InterstitialAd interstitial;
    private InterstitialAd interstitialClick;

    public int _igaSet;
    public int _rand01;
    public int _rand02;

    public UILabel _userID;

    /// <summary>
    /// Push toggle read in Start: 0 enables the LiveOps service, 1 disables it, and any other value
    /// leaves it untouched; PushOn and PushOff change it.
    /// </summary>
    public int _push_state;

    public static GameManager Instance                                    // GameManager 를 싱글톤화
    {
        get
        {
            // Searches the scene on first access and caches the result; if no GameManager exists,
            // FindObjectOfType returns null, so Instance is null and the search repeats on the
            // next access.
            if (_instance == null)                                        // 전역에서 Instance 로 자신에게 접근하고 있을 때,
            {
                _instance = FindObjectOfType(typeof(GameManager)) as GameManager;
            }
            return _instance;
        }
    }

    // ================================================================================
    // Process
    //
    private void Awake()
    {
        Application.targetFrameRate = 60;

        // Makes Play Games the active social platform; the leaderboard methods cast Social.Active
        // to PlayGamesPlatform, which throws InvalidCastException if another platform is active.
        PlayGamesPlatform.Activate();

        AdSize adSize = new AdSize(360, 50);
        this.bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", adSize, AdPosition.Bottom);
        this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        // One request object serves both loads.
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        interstitial.LoadAd(request);

        BottomBannerShow();
        // Replaces the interstitial loaded just above with a fresh instance and request.
        FrontReloaded();

        AdSize adSize01 = new AdSize(300, 250);
        bannerView01 = new BannerView("YOUR_RECTANGLE_AD_UNIT_ID", adSize01, AdPosition.Top);
        AdRequest request01 = new AdRequest.Builder().Build();
        bannerView01.LoadAd(request01);
        // Hidden right after loading so the rectangle covers nothing until requested.
        bannerView01.Hide();

        // Saved data is loaded before the settings and gate checks below, which read fields of
        // other singletons.
        SaveManager.Instance.LoadGameData();
        // Incremented once per Awake of this object.
        GameRecord.Instance._reconnection_count++;
    
        SoundOnOff.Instance.StartSoundOnOff();

        // Applies the stored effect-sound choice: 0 turns it on, 1 turns it off, and any other
        // value leaves the current state alone.
        if (GhEnvironmentSet.Instance._soundEffect == 0)
        {
            GhEnvironmentSet.Instance.OnEffectSound();
        }
        else if (GhEnvironmentSet.Instance._soundEffect == 1)
        {
            GhEnvironmentSet.Instance.OffEffectSound();
        }
        else
        {

        }

        // Same 0/1 rule for the drop effect.
        if (GhEnvironmentSet.Instance._dropEffect == 0)
        {
            GhEnvironmentSet.Instance.OnDropEffect();
        }
        else if (GhEnvironmentSet.Instance._dropEffect == 1)
        {
            GhEnvironmentSet.Instance.OffDropEffect();
        }
        else
        {

        }

        // Keeps the best gate at least as high as the open gate: best 3 with open 5 becomes 5,
        // while best 7 with open 5 stays 7.
        if (AdventureBase.Instance._best_gate_state <= AdventureBase.Instance._Open_gate_state)
        {
            AdventureBase.Instance._best_gate_state = AdventureBase.Instance._Open_gate_state;
        }
    }
    
    private void Start()
    {
        bannerView01.Hide();

        Debug.Log("Start 01");

        if (_push_state == 0)
        {
            IgaworksUnityPluginAOS.LiveOps.enableService(true);
        }
        if (_push_state == 1)
        {
            IgaworksUnityPluginAOS.LiveOps.enableService(false);
        }


        

        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

        // The banner from Awake is destroyed before the new one is built, so only one bottom
        // banner view stays alive; the Awake interstitial is simply replaced.
        bannerView.Destroy();
        AdSize adSize = new AdSize(360, 50);
        this.bannerView = new BannerView("YOUR_BANNER_AD_UNIT_ID", adSize, AdPosition.Bottom);
        this.interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
        interstitial.LoadAd(request);

        BottomBannerShow();
        // Unity Ads is initialized only here, and UnityAdsShow depends on it.
        UnityAdsInitialize();

        // TotalTapAtk runs only after both item lists have restored their state.
        TapItemList.Instance.LoadAllState();
        WorkerItemList.Instance.LoadAllState();
        CubeAddState.Instance.EuipCubeState();
        PopupExtention.Instance.AllStringload();
        AvatarActive.Instance.EquipAvatarStart();
        TapItemList.Instance.TotalTapAtk();
        FrontADS.Instance.ShowSlider();

        // Both skill slots start at state 0 and the fever effect starts hidden on every start.
        SkillBase.Instance._skill_state[0] = 0;
        SkillBase.Instance._skill_state[1] = 0;

        SkillFeverTime.Instance._obj_fever_effect.gameObject.SetActive(false);

        // Puts the rewarded-ad button into cooldown at launch, so ShowUnityADS counts down before
        // the first ad can be shown.
        ShowUnityADS.Instance._state = 0;

        MC2UserInfo.Instance.StartCall();

        SoundOnOff.Instance.StartSoundOnOff();

        if (GhEnvironmentSet.Instance._soundEffect == 0)
        {
            GhEnvironmentSet.Instance.OnEffectSound();
        }
        else if (GhEnvironmentSet.Instance._soundEffect == 1)
        {
            GhEnvironmentSet.Instance.OffEffectSound();
        }
        else
        {

        }

        if (GhEnvironmentSet.Instance._dropEffect == 0)
        {
            GhEnvironmentSet.Instance.OnDropEffect();
        }
        else if (GhEnvironmentSet.Instance._dropEffect == 1)
        {
            GhEnvironmentSet.Instance.OffDropEffect();
        }
        else
        {

        }
    }

    /// <summary>
    /// Public re-run of Start's state-loading and settings sequence without the ad, push and
    /// platform setup; it ends with RealAtk and then UpdateUI so the recalculated attack reaches
    /// the UI.
    /// </summary>
    public void StartInit()
    {
        TapItemList.Instance.LoadAllState();
        WorkerItemList.Instance.LoadAllState();
        CubeAddState.Instance.EuipCubeState();
        PopupExtention.Instance.AllStringload();
        AvatarActive.Instance.EquipAvatarStart();
        TapItemList.Instance.TotalTapAtk();
        FrontADS.Instance.ShowSlider();
        SkillBase.Instance._skill_state[0] = 0;
        SkillBase.Instance._skill_state[1] = 0;

        SkillFeverTime.Instance._obj_fever_effect.gameObject.SetActive(false);

        ShowUnityADS.Instance._state = 0;

        MC2UserInfo.Instance.StartCall();

        SoundOnOff.Instance.StartSoundOnOff();

        if (GhEnvironmentSet.Instance._soundEffect == 0)
        {
            GhEnvironmentSet.Instance.OnEffectSound();
        }
        else if (GhEnvironmentSet.Instance._soundEffect == 1)
        {
            GhEnvironmentSet.Instance.OffEffectSound();
        }
        else
        {

        }

        if (GhEnvironmentSet.Instance._dropEffect == 0)
        {
            GhEnvironmentSet.Instance.OnDropEffect();
        }
        else if (GhEnvironmentSet.Instance._dropEffect == 1)
        {
            GhEnvironmentSet.Instance.OffDropEffect();
        }
        else
        {

        }

        MC2UserInfo.Instance.RealAtk();
        MC2UserInfo.Instance.UpdateUI();




    }
    
    /// <summary>
    /// Touches accumulate on GameTapDirtBtn over a 5-second window. When the window ends, its count
    /// replaces the best if it is higher, and both the timer and the count reset.
    /// </summary>
    private void Update()
    {
        GameTapDirtBtn.Instance._check_time += Time.deltaTime;
        if (GameTapDirtBtn.Instance._check_time >= 5.0f)
        {
            if (GameTapDirtBtn.Instance._touch_count > GameTapDirtBtn.Instance._best_touch_count)
            {
                GameTapDirtBtn.Instance._best_touch_count = GameTapDirtBtn.Instance._touch_count;
            }
            GameTapDirtBtn.Instance._check_time = 0.0f;
            GameTapDirtBtn.Instance._touch_count = 0;
        }
        // The best count covers five seconds, so dividing by 5 gives a per-second rate: 40 taps in
        // the best window shows "Best TPS : 8". The label is rewritten every frame.
        GameTapDirtBtn.Instance._label_count.text = " Best TPS : " + (GameTapDirtBtn.Instance._best_touch_count / 5).ToString();
    }

    // ================================================================================
    // Function
    //




    public void PushOff()
    {
        // Records the choice in _push_state, which Start reads, and then disables the service.
        _push_state = 1;

        if (_push_state == 1)
        {
            IgaworksUnityPluginAOS.LiveOps.enableService(false);
        }

    }

    public void PushOn()
    {
        // Mirror of PushOff: records 0 and enables the service.
        _push_state = 0;

        if (_push_state == 0)
        {
            IgaworksUnityPluginAOS.LiveOps.enableService(true);
        }
    }

    public void BottomBannerShow()
    {
        bannerView.Show();
    }

    public void FrontReloaded()
    {
        interstitial = new InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void FrontAdsShow()
    {
        // Shows only an interstitial that has finished loading; otherwise the call does nothing
        // and requests no new load.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void UnityAdsShow()
    {
        // Only when UnityAds.show returns true does ShowCool grant the reward and restart the
        // cooldown in ShowUnityADS.
        if (UnityAds.show(null)) ShowUnityADS.Instance.ShowCool();
    }


    public void GoogleLogin()
    {
        // The sign-in result is ignored on both branches, and no state changes either way.
        Social.localUser.Authenticate((bool success) =>
        {
            if (success == true)
            {
		
            }
            else
            {

            }
        });
    }

    /// <summary>
    /// Each of these three methods opens a single leaderboard by its ID through the cast Play Games
    /// platform.
    /// </summary>
    public void ShowBestStageUI()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_BEST_STAGE_LEADERBOARD_ID");
    }

    public void ShowTapLBUI()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_BEST_TAP_LEADERBOARD_ID");
    }

    public void ShowTpsLBUI()
    {
        ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_BEST_TPS_LEADERBOARD_ID");
    }

    public void BestStageLB()
    {      
        // Submits three records: best floor, _tap_get_dirt, and the best TPS computed as in Update
        // (best five-second count divided by 5). The callbacks ignore success, so failed reports
        // are not retried.
        Social.ReportScore(AdventureMonsterEnter.Instance._best_floor, "YOUR_BEST_STAGE_LEADERBOARD_ID", (bool success) =>
        {
        });
      
        Social.ReportScore(MC2UserInfo.Instance._tap_get_dirt, "YOUR_BEST_TAP_LEADERBOARD_ID", (bool success) =>
        {
        });
    

        Social.ReportScore(GameTapDirtBtn.Instance._best_touch_count / 5, "YOUR_BEST_TPS_LEADERBOARD_ID", (bool success) =>
        {
        });
    }


    public void UnityAdsInitialize()
    {
        // On platforms without Unity Ads support, nothing is initialized.
        if (Advertisement.isSupported)
        {
            Advertisement.allowPrecache = true;
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
        else
        {
        }
    }
    /// <summary>
    /// Opens a fixed external page in the system browser.
    /// </summary>
    public void Naver()
    {
        Application.OpenURL("http://community.example/cafe");
    }

    /// <summary>
    /// Opens a fixed store page in the system browser.
    /// </summary>
    public void Google()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.caldara.mc2kr");
    }

}
