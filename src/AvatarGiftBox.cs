/*
 * Drops gift boxes for the selected avatar. Each DropGiftCount call adds one to that avatar's
 * counter; when it reaches the threshold loaded at Start, the counter resets and a falling box
 * spawns. Other classes also spawn their effects into _Parent.
 */
using UnityEngine;

public class AvatarGiftBox : MonoBehaviour {

    private static AvatarGiftBox _instance;

    public GameObject _obj_gift_box;
    public GameObject _Parent;

    public float[] _count;
    public float[] _target_count;
    

    public static AvatarGiftBox Instance
    {

        get
        {
            if (_instance == null)
            {

                _instance = FindObjectOfType(typeof(AvatarGiftBox)) as AvatarGiftBox;
            }

            return _instance;
        }
    }

    void Start()
    {

        BoxTargetCount();
    }

	// Update is called once per frame
	void Update () {

        
	}

    public void BoxTargetCount()
    {
        for (int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
        {

            
            _target_count[i] = SlXmlMgr.Instance.GetFloat("Avatar", "GiftBoxPer", 10000 + i);
        }
    }
    

    public void DropGiftCount()
    {

        for (int i = 1; i < AvatarBase.Instance._avatar.Length; i++)
        {
            if (AvatarBase.Instance._avatar_select_now == i)
            {
                // Example: with a target of 30, the 30th call drops a box, and a target of 1 or
                // less drops one on every call. While the selected avatar is 0, nothing is
                // counted.
                _count[i] += 1;

                if (_count[i] >= _target_count[i])
                {
                    _count[i] = 0;
                    DropGiftBox();
                }
            }
        }
    }

    public void DropGiftBox()
    {
        // Integer Range excludes the max, so x runs from -300 to 299.
        int per_x = Random.Range(-300,300);

        GameObject giftbox = Instantiate(_obj_gift_box) as GameObject;

        Vector3 euler = giftbox.transform.localScale;

        giftbox.transform.parent = _Parent.transform;
        giftbox.transform.localPosition = new Vector3(per_x, 0, 0);
        giftbox.transform.localScale = euler;

        TweenPosition tp = giftbox.GetComponent<TweenPosition>();
        // The random x is copied into both ends of the tween, so the box moves only along y and z
        // as set on the prefab.
        Vector3 vector_from = tp.from; vector_from.x = giftbox.transform.localPosition.x; tp.from = vector_from;
        Vector3 vector_to = tp.to; vector_to.x = giftbox.transform.localPosition.x; tp.to = vector_to;

        Destroy(giftbox, 10f);
    }
}
