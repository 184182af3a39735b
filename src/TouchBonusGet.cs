/*
 * Awards a random bonus when GetGift is called. It rolls 0..1000 and either activates gift skill
 * slot 2, 3 or 4 in SkillBase, adds ten taps' worth of dirt, or adds 2 diamonds. Each outcome
 * clears every child under TouchBonus's gift parent, then spawns a message label there. The dirt
 * and diamond outcomes also spawn an effect, and each spawned object removes itself after three
 * seconds.
 */
using UnityEngine;

public class TouchBonusGet : MonoBehaviour 
{
	public GameObject _obj_label;
	public UILabel _label_get_ment;
	public GameObject _obj_get_dirt;
	public GameObject _obj_get_dia;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void GetGift()
	{
		// The int overload excludes 1001, so there are 1001 values. The first band has 241 values
		// and the next three have 240 each, while diamonds get 40, about 4%.
		int _lucky = Random.Range(0,1001);
		
		if(_lucky >=0 & _lucky <=240)
		{
			SkillBase.Instance._skill_state[2] = 1;
			// Clearing runs before the label is spawned, so the new label is not removed along
			// with the gift.
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetUIText(10110);
			GetlabelEffect();
		}

		else if(_lucky >=241 & _lucky <=480)
		{
			SkillBase.Instance._skill_state[3] = 1;
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetUIText(10111);
			GetlabelEffect();
		}

		else if(_lucky >=481 & _lucky <=720)
		{
			SkillBase.Instance._skill_state[4] = 1;
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetUIText(10112);
			GetlabelEffect();
		}

		else if(_lucky >=721 & _lucky <=960)
		{
			// Dirt gained is ten times the per-tap amount; for example, 50 per tap gives 500.
			// SetHaveMaxDirt is called after the addition and before the display update.
			MC2UserInfo.Instance._have_dirt  += MC2UserInfo.Instance._tap_get_dirt*10;
			GameTapDirtBtn.Instance.SetHaveMaxDirt();
			MC2UserInfo.Instance.UpdateUI();
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetUIText(10113);
			GetlabelEffect();
			GetDirtEffect();
		}

		else if(_lucky >=961 & _lucky <=1000)
		{
			MC2UserInfo.Instance._have_diamond  += 2;
			MC2UserInfo.Instance.UpdateUI();
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetUIText(10114);
			GetlabelEffect();
			GetDiaEffect();
		}
        }
        
        
        
        public void DestroyObj()
        {
            // Destroy takes effect at the end of the frame, so each child is detached first.
            // Without that, childCount would not drop and the loop would not end.
            while(0< TouchBonus.Instance._obj_touch_gift_parents.transform.childCount)
		{
			Transform child = TouchBonus.Instance._obj_touch_gift_parents.transform.GetChild(0);
			child.parent = null;
			GameObject.Destroy(child.gameObject);
		}
        }
        public void GetlabelEffect()
        {
            GameObject obj = Instantiate(_obj_label) as GameObject;
			Vector3 _vector = obj.transform.localScale;
			obj.transform.parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
			// The label sits 370 units above the parent's centre, and its prefab scale is restored
			// as in the other spawns.
			obj.transform.localPosition = new Vector3(0,370,0);
			obj.transform.localScale = _vector;
			GameObject.Destroy(obj,3);
        }
        
        
        public void GetDiaEffect()
        {
            GameObject obj_effect = Instantiate(_obj_get_dia) as GameObject;
			Vector3 _vector = obj_effect.transform.localScale;
			obj_effect.transform.parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
			obj_effect.transform.localPosition = new Vector3(0,0,0);
			obj_effect.transform.localScale = _vector;
			GameObject.Destroy(obj_effect,3);
        }
        
        
        public void GetDirtEffect()
        {
            GameObject obj_effect = Instantiate(_obj_get_dirt) as GameObject;
			Vector3 _vector = obj_effect.transform.localScale;
			obj_effect.transform.parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
			obj_effect.transform.localPosition = new Vector3(0,0,0);
			obj_effect.transform.localScale = _vector;
			GameObject.Destroy(obj_effect,3);
        }
                
}
