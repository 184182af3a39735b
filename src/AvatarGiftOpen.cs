/*
 * Resolves an opened gift box: GetGift rolls once and either shows a plain message, grants soul
 * stones or grants diamonds. Each reward branch spawns an effect and a message, adds the currency
 * at once through MC2UserInfo, and after 2 seconds shows a pickup effect near the top of
 * AvatarGiftBox's _Parent. _get_ment uses index 0 for soul, 1 for diamond and 2 for the plain
 * message. _effect and _get_effect use 0 for soul and 1 for diamond.
 */
using UnityEngine;

public class AvatarGiftOpen : MonoBehaviour {

    private static AvatarGiftOpen _instance;

    public GameObject[] _effect;
    public GameObject[] _get_effect;
    public GameObject[] _get_ment;

    public static AvatarGiftOpen Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarGiftOpen)) as AvatarGiftOpen;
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

    public void GetGift ()
    {
        // Range(0, 101) gives 101 values, 0 to 100. 0 to 65 is 66 values (about 65%), 66 to 89 is
        // 24 (about 24%) and 90 to 100 is 11 (about 11%). The three tests cover every value with
        // no overlap.
        int per = Random.Range(0, 101);
    
        if (per >= 0 && per <= 65)
        {
            
                GameObject gift = Instantiate(_get_ment[2]) as GameObject;
        
                Vector3 euler = gift.transform.localScale;

                gift.transform.parent = AvatarGiftBox.Instance._Parent.transform;
                gift.transform.localPosition = new Vector3(0, 0, 0);
                gift.transform.localScale = euler;

                Destroy(gift, 2f);
            
        }

        if (per > 65 && per < 90)
        {


            GameObject eff = Instantiate(_effect[0]) as GameObject;

            Vector3 euler = eff.transform.localScale;

            eff.transform.parent = AvatarGiftBox.Instance._Parent.transform;
            eff.transform.localPosition = new Vector3(0, 0, 0);
            eff.transform.localScale = euler;

            // The currency is added immediately; only the pickup effect waits for the 2-second
            // Invoke.
            GetSoulMent();

            GetSoul();

            // Invoked by name, so the method names must match these strings.
            Invoke("GetSoulEffect", 2f);
            
            Destroy(eff, 2.1f);
            
        }
    
        if (per >= 90)
        {

            GameObject eff = Instantiate(_effect[1]) as GameObject;

            Vector3 euler = eff.transform.localScale;

            eff.transform.parent = AvatarGiftBox.Instance._Parent.transform;
            eff.transform.localPosition = new Vector3(0, 0, 0);
            eff.transform.localScale = euler;

            GetDiaMent();

            GetDia();

            Invoke("GetDiaEffect", 2f);

            Destroy(eff, 2.1f);
        }
       
    
    
    }

    public void GetSoul()
    {

        // Integer Range excludes the max, so this grants 50 to 250 soul stones.
        int per = Random.Range(50, 251);

        MC2UserInfo.Instance._have_soul_stone += per;

        MC2UserInfo.Instance.UpdateUI();
    }

    public void GetDia()
    {
        // Grants 1 to 5 diamonds.
        int per = Random.Range(1, 6);

        MC2UserInfo.Instance._have_diamond += per;

        MC2UserInfo.Instance.UpdateUI();
    }

    public void GetSoulEffect()
    {
        GameObject getsoul = Instantiate(_get_effect[0]) as GameObject;

        Vector3 euler = getsoul.transform.localScale;

        getsoul.transform.parent = AvatarGiftBox.Instance._Parent.transform;
        getsoul.transform.localPosition = new Vector3(0, 580, 0);
        getsoul.transform.localScale = euler;

        Destroy(getsoul,1.2f);
    }

    public void GetDiaEffect()
    {
        GameObject getdia = Instantiate(_get_effect[1]) as GameObject;

        Vector3 euler = getdia.transform.localScale;

        getdia.transform.parent = AvatarGiftBox.Instance._Parent.transform;
        getdia.transform.localPosition = new Vector3(120, 580, 0);
        getdia.transform.localScale = euler;

        Destroy(getdia, 1.2f);
    }

    public void GetSoulMent()
    {
        GameObject getsoulment = Instantiate(_get_ment[0]) as GameObject;

        Vector3 euler = getsoulment.transform.localScale;

        getsoulment.transform.parent = AvatarGiftBox.Instance._Parent.transform;
        getsoulment.transform.localPosition = new Vector3(0, 0, 0);
        getsoulment.transform.localScale = euler;

        Destroy(getsoulment, 2f);
    }

    public void GetDiaMent()
    {
        GameObject getmentment = Instantiate(_get_ment[1]) as GameObject;

        Vector3 euler = getmentment.transform.localScale;

        getmentment.transform.parent = AvatarGiftBox.Instance._Parent.transform;
        getmentment.transform.localPosition = new Vector3(0, 0, 0);
        getmentment.transform.localScale = euler;

        Destroy(getmentment, 2f);
    }
    /// <summary>
    /// This takes no parameter, so the one-argument Destroy call inside it goes to Unity's
    /// Object.Destroy, not back to this method.
    /// </summary>
    public void Destroy()
    {
        Destroy(this.gameObject);
    }
}
