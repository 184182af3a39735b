/*
 * Holds a shield's hit points. Each SheildATK call removes one, and at zero the GameObject is
 * destroyed and the counter reset to 250.
 */
using UnityEngine;

public class HDMob02 : MonoBehaviour {
	
	private static HDMob02 _instance;
	
	public static HDMob02 Instance
	{
	    get
	    {
	      if (_instance == null)
	      {
	              _instance = FindObjectOfType(typeof(HDMob02)) as HDMob02;
	      }
	      return _instance;
	    }
	}
	
	public int _sheild_hp = 250;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void SheildATK()
	{
		_sheild_hp--;
		
		if(_sheild_hp <= 0)
		{
			// The parameterless Destroy below hands gameObject to Object.Destroy.
			Destroy();
			_sheild_hp = 250;
		}
	}
	
	public void Destroy()
	{
		Destroy(gameObject);
	}
}
