/*
 * Sells a fixed dirt refill for diamonds. FillDirt computes the player's dirt cap and either
 * refuses with a message or opens the OnDiaUseDirt popup, and buyOk performs the exchange. Every
 * frame, Update calls ShowBtn, which shows the _obj_unactive cover whenever the balance is below
 * _price.
 */
using UnityEngine;									// MonoBehaviour
using System.Collections;							// IEnumerator
using System.Collections.Generic;					// List<>


public class ShowBuyDirt : MonoBehaviour
{
    private static ShowBuyDirt _instance;                                        // Singleton


    public int[] _fill_per;
    public long[] _fill_dirt_count = new long[3];
    public int _price;

    public UILabel[] _label_price;
    public UILabel[] _label_fill_dirt_count;

    public GameObject _obj_unactive;

    public static ShowBuyDirt Instance                                    // ShowBuyDirt 을 싱글톤화
    {
        get
        {
            if (_instance == null)                                        // 전역에서 Instance 로 자신에게 접근하고 있을 때,
            {
                _instance = FindObjectOfType(typeof(ShowBuyDirt)) as ShowBuyDirt;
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
        ShowBtn();
    }

    // ================================================================================
    // Function
    //
    public void FillDirt()
    {
        // Base cap; the expansion bonus, and the artifact bonus if artifact 4 is owned, are added
        // to it.
        long total_max_narsil = 2000000000L;
        long narsil_extention_value = PopupExtention.Instance._extention_dirt_count * PopupExtention.Instance._extention_level;
        // Example: 1,000,000 per expansion at level 3 gives a 3,000,000 bonus; artifact level 2
        // with 1 enchant and 500,000 per step adds 1,500,000, for a cap of 2,004,500,000 when
        // owned.
        long arti_narsil_value = (ArtifactBase.Instance._level[4] + ArtifactBase.Instance._state_enchant_count[4]) * PopupExtention.Instance._arti_dirt_max;

        // Stays 0 when _have_state[4] is neither 0 nor 1, so any non-negative dirt then takes the
        // first branch below.
        long final_max_narsil = 0;

        if (ArtifactBase.Instance._have_state[4] == 0)
        {
            final_max_narsil = total_max_narsil + narsil_extention_value;

        }
        else if(ArtifactBase.Instance._have_state[4] == 1)
        {
            final_max_narsil = total_max_narsil + narsil_extention_value + arti_narsil_value;
        }

        // At or above the cap, no purchase is offered. Below it, too few diamonds shows a message,
        // while enough diamonds opens the OnDiaUseDirt popup.
        if (MC2UserInfo.Instance._have_dirt >= final_max_narsil)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20019);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }
        else if (MC2UserInfo.Instance._have_dirt < final_max_narsil && MC2UserInfo.Instance._have_diamond < _price)
        {
            PopupPublicMsg.Instance._label_one_btn.text = SlXmlMgr.Instance.GetUIText(20003);
            PopupPublicMsg.Instance.OnOneBtnPop();
        }
        else if (MC2UserInfo.Instance._have_dirt < final_max_narsil && MC2UserInfo.Instance._have_diamond >= _price)
        {

            PopupPublicMsg.Instance.OnDiaUseDirt();
        }

        // Runs on every branch, after the outcome message.
        CubeBase.Instance.LoadString();
        MC2UserInfo.Instance.UpdateUI();
    }

    public void buyOk()
    {
        // Takes _price diamonds, records them as spent and adds a fixed 200,000,000 dirt;
        // SetHaveMaxDirt then runs on the new total.
        MC2UserInfo.Instance._have_diamond -= _price;
        GameRecord.Instance._spend_dia += _price;
        MC2UserInfo.Instance._have_dirt += 200000000L;
        GameTapDirtBtn.Instance.SetHaveMaxDirt();

        PopupPublicMsg.Instance._label_one_success_btn.text = SlXmlMgr.Instance.GetUIText(20020);
        PopupPublicMsg.Instance.OnOnesuccessBtnPop();
        MC2UserInfo.Instance.UpdateUI();
        SaveManager.Instance.SaveGameData();
    }

    public void ShowBtn()
    {
        // Called every frame from Update: the _obj_unactive cover is shown exactly when the
        // balance is below _price.
        if (MC2UserInfo.Instance._have_diamond >= _price)
        {
            _obj_unactive.gameObject.SetActive(false);
        }
        else if (MC2UserInfo.Instance._have_diamond < _price)
        {
            _obj_unactive.gameObject.SetActive(true);
        }
    }
}
