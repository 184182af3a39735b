/*
 * Shows random speech bubbles for the selected avatar. Every frame Ment counts down _ment_time,
 * and when it reaches zero it shows a random text for 7 seconds and restarts an 8-second timer.
 * OnSet and OffSet store _set_state and save at once.
 */
using UnityEngine;

public class AvatarMent : MonoBehaviour {

    private static AvatarMent _instance;
    public GameObject _obj_ment;

    public UILabel _label_ment;

    public float _ment_time;

    public int _set_state;

    public static AvatarMent Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarMent)) as AvatarMent;
            }

            return _instance;
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        Ment();

    }

    public void OnSet()
    {
        _set_state = 1;
        SaveManager.Instance.SaveGameData();
    }

    public void OffSet()
    {
        _set_state = 0;
        SaveManager.Instance.SaveGameData();
    }

    public void Ment()
    {

        // PlayerPrefs.GetInt returns 0 when the key is unset, so bubbles run by default.
        int lang = PlayerPrefs.GetInt("ENG_LANG");


        if (AvatarBase.Instance._avatar_select_now != 0 && lang == 0)
        {

            _ment_time -= Time.deltaTime;

            if (_ment_time <= 0)
            {
                // Picks a text id from 16001 to 16128.
                int count = Random.Range(1, 129);

                _label_ment.text = SlXmlMgr.Instance.GetUIText(16000 + count);

                _obj_ment.gameObject.SetActive(true);

                // An 8-second cycle with a 7-second bubble leaves a 1-second gap between bubbles.
                _ment_time = 8f;

                Invoke("OffMent", 7f);
            }
        }
    }

    public void OffMent()
    {
        _obj_ment.gameObject.SetActive(false);
    }
}
