/*
 * Rolls a chance for a diamond find driven by an artifact each time DiaFindForArtifect is called.
 * On success it replaces the message under _parents, plays an effect under AvatarGiftBox's
 * _Parent, and 0.8 seconds later grants one diamond and shows a pickup effect. The chance is
 * ArtifactBase's _real_state_count[1], read as parts per million.
 */
using UnityEngine;

public class ArtifactDiafind : MonoBehaviour {

    private static ArtifactDiafind _instance;

    public GameObject _effect;
    public GameObject _get_effect;
    public GameObject _get_ment;
    public GameObject _parents;
    public static ArtifactDiafind Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(ArtifactDiafind)) as ArtifactDiafind;
            }

            return _instance;
        }
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void DiaFindForArtifect()
    {

        // The range is 0 to 999999, so a count of 5000 succeeds 0.5% of the time and a count of 0
        // never succeeds.
        int count = Random.Range(0, 1000000);
        if (count >= 0 && count < ArtifactBase.Instance._real_state_count[1])
        {

            while (0 < _parents.transform.childCount)
            {
                Transform child = _parents.transform.GetChild(0);
                // Detaching first lowers childCount at once. Destroy is deferred to the end of the
                // frame, so without this the loop would never end.
                child.parent = null;
                Destroy(child.gameObject);
            }

            GameObject eff_ment = Instantiate(_get_ment) as GameObject;
            // Reparenting keeps world scale, so the prefab's local scale is saved and restored.
            Vector3 euler = eff_ment.transform.localScale;
            eff_ment.transform.parent = _parents.transform;
            eff_ment.transform.localPosition = new Vector3(0, 0, 0);
            eff_ment.transform.localScale = euler;

            GameObject eff = Instantiate(_effect) as GameObject;
            Vector3 euler2 = eff.transform.localScale;
            eff.transform.parent = AvatarGiftBox.Instance._Parent.transform;
            eff.transform.localPosition = new Vector3(0, 0, 0);
            eff.transform.localScale = euler2;

            Destroy(eff_ment, 2f);
            Destroy(eff, 2f);

            // These are invoked by name, so renaming GetDia or GetDiaEffect stops the reward
            // without an error.
            Invoke("GetDia",0.8f);
            Invoke("GetDiaEffect", 0.8f);
        }
    }

    public void GetDia()
    {


        MC2UserInfo.Instance._have_diamond += 1;

        MC2UserInfo.Instance.UpdateUI();

        Debug.Log(MC2UserInfo.Instance._have_diamond);
    }

    public void GetDiaEffect()
    {
      
            GameObject getdia = Instantiate(_get_effect) as GameObject;

            Vector3 euler = getdia.transform.localScale;

            getdia.transform.parent = AvatarGiftBox.Instance._Parent.transform;
            getdia.transform.localPosition = new Vector3(120, 580, 0);
            getdia.transform.localScale = euler;

            Destroy(getdia, 1.2f);


    }
}
