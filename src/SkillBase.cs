/*
 * Holds the shared per-skill arrays that each skill component indexes by its own slot number. For
 * each slot they hold its state (1 active, 0 idle), its remaining seconds, and its timer, label
 * and start-banner UI objects.
 */
using UnityEngine;

public class SkillBase : MonoBehaviour 
{
	private static SkillBase _instance;
	public int[] _skill_state;
	public float[] _skill_time;
	public GameObject[] _obj_time_ui;
	public UILabel[] _label_time;
	public GameObject[] _obj_invoke_ui;
	public GameObject[] _obj_start_ui;
	public GameObject _obj_start_parent;
		

	public static SkillBase Instance
	{
		get
		{	
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType(typeof(SkillBase)) as SkillBase;
			}
			return _instance;
		}	
			
	} 

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
