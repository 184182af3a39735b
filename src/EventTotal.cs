/*
 * Counts touches toward a randomly drawn target. Each time the target is reached, it spawns a
 * short-lived sun effect and advances a sun counter. When that counter reaches its own target, it
 * grants a random number of diamonds, plays two more effects and restarts the counter. Every
 * frame, Update reads the counter to choose which of three _leap objects to show and to refresh
 * the "x / 99" label. Within this class, only EventTouch changes the counters.
 */
using UnityEngine;
using System;

public class EventTotal : MonoBehaviour
{
    private static EventTotal _instance;

    public int _event_number = 0;

    public int _sun_event_count = 0;
    public int _sun_event_count_target;

    public UILabel _label_event_count;
    public UILabel _label_get_dia_count;

    public GameObject[] _leap;

    public GameObject _sun_energy;
    public GameObject _get_dia_effect;
    public GameObject _label_get_dia_effect;
    public GameObject _event_parents;

    public int _touch_count_event = 0;
    public int _touch_count_target = 0;

    public static EventTotal Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof (EventTotal)) as EventTotal;
            }
            return _instance;
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // The bands are 0–33 for _leap[0], 34–66 for _leap[1], and 67 and up for _leap[2]. For
        // example, a count of 50 shows only _leap[1]. A negative count matches no branch and
        // leaves the objects as they were.
        if (_sun_event_count >= 0 && _sun_event_count <= 33)
        {
            _leap[0].gameObject.SetActive(true);
            _leap[1].gameObject.SetActive(false);
            _leap[2].gameObject.SetActive(false);
        }
        else if (_sun_event_count > 33 && _sun_event_count <= 66)
        {
            _leap[0].gameObject.SetActive(false);
            _leap[1].gameObject.SetActive(true);
            _leap[2].gameObject.SetActive(false);
        }
        else if (_sun_event_count > 66)
        {
            _leap[0].gameObject.SetActive(false);
            _leap[1].gameObject.SetActive(false);
            _leap[2].gameObject.SetActive(true);
        }
        _label_event_count.text = _sun_event_count.ToString("N0") + " / 99";
    }

    public void EventTouch()
    {
        _touch_count_event++;
        // The test is exact equality, so the first target comes from the field's serialized value.
        // After that, the end of this block redraws it.
        if (_touch_count_event == _touch_count_target)
        {
            GameObject _sun_obj = Instantiate(_sun_energy) as GameObject;
            // The local scale is saved and restored around the reparenting. Assigning
            // transform.parent keeps the world scale, which would otherwise change the local scale
            // under the new parent.
            Vector3 _sun_vec = _sun_obj.transform.localScale;
            _sun_obj.transform.parent = _event_parents.transform;
            _sun_obj.transform.localPosition = new Vector3(0, 0, 0);
            _sun_obj.transform.localScale = _sun_vec;
            Destroy(_sun_obj, 2);
            _sun_event_count++;
            if (_sun_event_count == _sun_event_count_target)
            {
                // The integer Range excludes its upper bound, so the reward is 10 to 35 diamonds.
                int _rand = UnityEngine.Random.Range(10, 36);
                _label_get_dia_count.text = _rand.ToString("N0") + SlXmlMgr.Instance.GetUIText(10094);
                GameObject _get_dia_effect_obj = Instantiate(_get_dia_effect) as GameObject;
                Vector3 _get_dia_effect_vec = _sun_obj.transform.localScale;
                _get_dia_effect_obj.transform.parent = _event_parents.transform;
                _get_dia_effect_obj.transform.localPosition = new Vector3(0, 0, 0);
                _get_dia_effect_obj.transform.localScale = _get_dia_effect_vec;
                Destroy(_get_dia_effect_obj, 2);
                GameObject _label_get_dia_effect_obj =
                    Instantiate(_label_get_dia_effect) as GameObject;
                Vector3 _label_get_dia_effect_vec = _sun_obj.transform.localScale;
                _label_get_dia_effect_obj.transform.parent = _event_parents.transform;
                _label_get_dia_effect_obj.transform.localPosition = new Vector3(270, 235, 0);
                _label_get_dia_effect_obj.transform.localScale =
                    _label_get_dia_effect_vec;
                Destroy(_label_get_dia_effect_obj, 2);
                MC2UserInfo.Instance._have_diamond += _rand;
                MC2UserInfo.Instance.UpdateUI();
                // Resetting to zero starts the next round and returns the Update display to the
                // first _leap band.
                _sun_event_count = 0;
            }
            // The next touch target is drawn from 700 to 1100 inclusive, and the touch counter
            // restarts from zero.
            int _rand_target = UnityEngine.Random.Range(700, 1101);
            _touch_count_target = _rand_target;
            _touch_count_event = 0;
        }
    }
}
