using UnityEngine;
using System;

/// <summary>
/// Entry token counter that refills one token per _sword_fill_time_target seconds, measured against
/// a wall-clock time saved in PlayerPrefs so time passes while the game is closed.
/// </summary>
public class AdventureSword : MonoBehaviour
{
    #region singleton
    static AdventureSword _instance;

    public static AdventureSword Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType(typeof(AdventureSword)) as AdventureSword;
            }

            return _instance;
        }
    }
    #endregion singleton

    public int _have_sword;
    public int _have_sword_Max;

    public float _sword_fill_time;
    public float _sword_fill_time_target;

    public UILabel _label_have_sword;
    public UILabel _label_sword_fill_time;

    /// <summary>
    /// 이전 플레이 시간
    /// </summary>
    protected string _strPrevTime = "prevTime";

    /// <summary>
    /// 저장된 시간이 없으면 현재 시간을 지정해서 초기화.
    /// </summary>
    void Start()
    {
        // Only seeds the saved time when none exists, so an earlier save keeps counting from its
        // old time.
        if (!PlayerPrefs.HasKey(_strPrevTime))
        {
            // 객체를 초기화 할때 마지막 접속 시간 설정.
            SetCurrTime();
        }
        // Adds the tokens refilled while the game was closed.
        KeyCountRestore();

        UpdateUI();
    }

    /// <summary>
    /// 프레임이 그려질때마다 경과 시간 계산
    /// </summary>
    void Update()
    {

        // At or above the cap no countdown runs and the saved time is not advanced.
        if (_have_sword < _have_sword_Max)
        {
            // Remaining time is target minus wall-clock seconds since the saved time, e.g. target
            // 300 and 120 elapsed gives 180.
            _sword_fill_time = _sword_fill_time_target - GetElapsedTime();
            if (_sword_fill_time < 0.0f)
                _sword_fill_time = 0.0f;

            // Splits whole seconds into two-digit minutes and seconds; 185 seconds shows as 03 m :
            // 05 s. Minutes beyond 99 lose their hundreds digit.
            int min10 = (int)_sword_fill_time / 60 / 10;
            int min1 = (int)_sword_fill_time / 60 % 10;

            int sec10 = (int)_sword_fill_time % 60 / 10;
            int sec1 = (int)_sword_fill_time % 60 % 10;

            _label_sword_fill_time.text = min10.ToString() + min1.ToString() + " m : " + sec10.ToString() + sec1.ToString() + " s";

            // Grants one token per expiry and resets the saved time to now, so one frame adds at
            // most one token.
            if (_sword_fill_time <= 0)
            {
                _sword_fill_time = _sword_fill_time_target;
                _have_sword++;
                SetCurrTime();
                // Keeps the count at the cap if the increment overshoots it.
                if (_have_sword > _have_sword_Max)
                {
                    _have_sword--;
                }
            }
        }
        else if (_have_sword >= _have_sword_Max)
        {
            _label_sword_fill_time.text = " -- : -- ";
        }
        UpdateUI();
    }

    /// <summary>
    /// 현재 시간기준으로 이전 시간을 설정
    /// </summary>
    /// <param name="time">현재 시간으로부터 경과한 시간</param>
    public void SetCurrTime(float time = 0.0f)
    {
        // 오브젝트가 비활성화 상태에서도 작동되어야 하기때문에 System.DateTime 를 이용..
        // float 의 time 파라메터만큼 직비면서 셋팅해준다.
        DateTime date = System.DateTime.Now.AddSeconds(time);

        PlayerPrefs.SetString(_strPrevTime, date.Ticks.ToString());
    }

    /// <summary>
    /// 마지막 저장 시간으로부터 경과한 시간을 초로 표시해준다.
    /// </summary>
    /// <returns></returns>
    public float GetElapsedTime()
    {
        // With no saved time the elapsed time is zero; a failed parse leaves lPrevTicks at zero,
        // the year-one tick, giving a very large elapsed time.
        long lPrevTicks = System.DateTime.Now.Ticks;
        if (PlayerPrefs.HasKey(_strPrevTime))
            long.TryParse(PlayerPrefs.GetString(_strPrevTime), out lPrevTicks);

        // 마지막 플레이 시간을 DateTime 형식으로 구해냄.
        DateTime prevDate = new DateTime(lPrevTicks);

        // 현재 시간과의 차이를 total 초로 구합니다.
        TimeSpan TimeDiff = System.DateTime.Now - prevDate;

        // 총 초단위로 TotalSeconds 에 float 값으로저장.
        return (float)TimeDiff.TotalSeconds;
    }

    // 수리검 자동 충전 및 남은 시간 지정
    public void KeyCountRestore()
    {
        float time = GetElapsedTime();

        // Whole refill periods elapsed, e.g. 650 seconds with a 300 second target gives 2 tokens
        // and 50 seconds left over.
        int keyCount = (int)(time / _sword_fill_time_target);
        // The grant is gated on a fixed 5 rather than _have_sword_Max; the result is still clamped
        // to the max.
        if (5 > _have_sword)
        {
            _have_sword += keyCount;
            if (_have_sword_Max < _have_sword)
            {
                _have_sword = _have_sword_Max;
            }
        }
        // Carries the partial period forward by backdating the saved time by the leftover seconds,
        // so progress toward the next token is kept.
        float timeLeft = time - (keyCount * _sword_fill_time_target);
        // At the cap there is no partial progress to keep.
        if (_have_sword_Max <= _have_sword)
        {
            timeLeft = 0.0f;
        }

        SetCurrTime(-timeLeft);
    }

    // 수리검 사용 후 자동 충전 하지 않도록 지정
    public void AfterUseKey()
    {
        // Resets the clock only when the count is still at or above the cap, so the first token
        // after spending starts a full period.
        if (_have_sword_Max <= _have_sword)
        {
            SetCurrTime(); // 타임 리셋
        }
    }

    public void UpdateUI()
    {
        _label_have_sword.text = _have_sword.ToString();
    }
}
