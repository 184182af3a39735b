/*
 * Hides a sale button once a purchase has succeeded or the recorded play time reaches 1800. It
 * checks both conditions every frame and reaches the component through a lazily found scene
 * singleton.
 */
using UnityEngine;

public class BeginerSale : MonoBehaviour
{
    private static BeginerSale _instance;

    public int _buy_state = 0; //0 = idle, 1 = success
    public int _count = 0 ;

    public GameObject _sale_btn;

    public static BeginerSale Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof (BeginerSale)) as BeginerSale;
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
        // This keeps running after the button is hidden, so SetActive(false) repeats every frame.
        // Nothing here turns the button back on.
        if (_buy_state == 1 || GameRecord.Instance._play_time >= 1800)
            OffSaleBtn();
    }

    public void OffSaleBtn()
    {
        _sale_btn.gameObject.SetActive(false);
    }
}
