/*
 * Holds one icon per worker slot for each of five milestones; WorkerItemList switches them on at
 * levels 10, 50, 100, 150 and 200.
 */
using UnityEngine;

public class WorkerItemSkill : MonoBehaviour {
	
	private static WorkerItemSkill _instance;
	
	public static WorkerItemSkill Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(WorkerItemSkill)) as WorkerItemSkill;
			}
			
			return _instance;
		}
	}
	
	public GameObject[] _skill_icon_01;
	public GameObject[] _skill_icon_02;
	public GameObject[] _skill_icon_03;
	public GameObject[] _skill_icon_04;
	public GameObject[] _skill_icon_05;
	
	
	void Start () {
	}
	
	void Update () {
	
	}

}
