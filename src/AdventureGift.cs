/*
 * Reveals a chosen treasure box and grants one random reward: dirt, soul stone or diamonds.
 * OpenBox swaps the closed boxes for the picked open one, then rolls the reward and shows its coin
 * animation and localized amount text. It spawns the result button under the adventure's monster
 * parent, adds the amount to the shared user info and refreshes that UI. Dirt rewards also make
 * the tap button update its max dirt.
 */
using UnityEngine;

public class AdventureGift : MonoBehaviour {
    
    public GameObject[] _no_open_box;
    public GameObject[] _open_box;
    public GameObject _ment_label;
    public GameObject[] _coin_ani;
    public UILabel _count_label;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// num picks the open box to show; when it matches no index, the closed boxes stay visible, yet
    /// a reward is still rolled and granted.
    /// </summary>
    public void OpenBox(int num)
    {
        for (int i = 0; i < _no_open_box.Length; i++)
        {
            if (i == num)
            {
                _no_open_box[0].gameObject.SetActive(false);
                _no_open_box[1].gameObject.SetActive(false);
                _no_open_box[2].gameObject.SetActive(false);
                _ment_label.gameObject.SetActive(false);
                _open_box[i].gameObject.SetActive(true);
            }
        }

        // Int Range excludes the max, so rand runs 0 to 100: 50 values give dirt, 45 give stone
        // and 6 give diamonds, about 49.5%, 44.6% and 5.9%.
        int rand = Random.Range(0, 101);
        
        if (rand >= 0 && rand < 50)
        {
            // Float Range includes both ends and the cast truncates, so with a tap value of 10
            // this yields 10 to 200.
            long addDirt = (long)Random.Range((float)MC2UserInfo.Instance._tap_get_dirt, (float)(MC2UserInfo.Instance._tap_get_dirt*20));
            _coin_ani[0].gameObject.SetActive(true);
            _count_label.text = SlXmlMgr.Instance.GetUIText(15027) + " " + addDirt +" "+ SlXmlMgr.Instance.GetUIText(15030);
            _count_label.gameObject.SetActive(true);

            GameObject btn = MonoBehaviour.Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
            // Assigning transform.parent keeps the world scale, so the prefab's local scale is
            // saved here and restored after reparenting.
            Vector3 originScale1 = btn.transform.localScale;
            btn.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
            btn.transform.localPosition = new Vector3(0, 0, 0);
            btn.transform.localScale = originScale1;

            MC2UserInfo.Instance._have_dirt = MC2UserInfo.Instance._have_dirt + addDirt;
            MC2UserInfo.Instance.UpdateUI();

            GameTapDirtBtn.Instance.SetHaveMaxDirt();

        }else if (rand >= 50 && rand < 95)
        {
            // Stone runs 100 to 300 and diamonds 1 to 30, since int Range excludes the max.
            int addStone = Random.Range(100, 301);
            _coin_ani[1].gameObject.SetActive(true);
            _count_label.text = SlXmlMgr.Instance.GetUIText(15028) + " " + addStone +" "+ SlXmlMgr.Instance.GetUIText(15030);
            _count_label.gameObject.SetActive(true);

            GameObject btn = MonoBehaviour.Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
            Vector3 originScale1 = btn.transform.localScale;
            btn.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
            btn.transform.localPosition = new Vector3(0, 0, 0);
            btn.transform.localScale = originScale1;

            MC2UserInfo.Instance._have_soul_stone = MC2UserInfo.Instance._have_soul_stone + addStone;
            MC2UserInfo.Instance.UpdateUI();

        }
        else if (rand >= 95 )
        {
            int addDia = Random.Range(1, 31);
            _coin_ani[2].gameObject.SetActive(true);
            _count_label.text = SlXmlMgr.Instance.GetUIText(15029) + " " + addDia + " " + SlXmlMgr.Instance.GetUIText(15030);
            _count_label.gameObject.SetActive(true);

            GameObject btn = MonoBehaviour.Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
            Vector3 originScale1 = btn.transform.localScale;
            btn.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
            btn.transform.localPosition = new Vector3(0, 0, 0);
            btn.transform.localScale = originScale1;

            MC2UserInfo.Instance._have_diamond = MC2UserInfo.Instance._have_diamond + addDia;
            MC2UserInfo.Instance.UpdateUI();
        }
    }
}
