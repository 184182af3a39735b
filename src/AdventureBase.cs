/*
 * Holds adventure-screen scene state that other scripts reach through a lazily cached singleton:
 * inspector-assigned buttons, backgrounds, gate lock and unlock objects and gate counters, with
 * _state reset to 0 on Start.
 */
using UnityEngine;

public class AdventureBase : MonoBehaviour {
	private static AdventureBase _instance;
	public static AdventureBase Instance {
		get {		
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(AdventureBase)) as AdventureBase;
			}
			return _instance;
		}
	}
	
	public int _state;
	
	public GameObject[] _obj_btn;
	
	public GameObject _obj_back_ground_parent;
	public GameObject[] _obj_back_ground;

	public GameObject[] _obj_adventure_btn;
	public int _back_state;

	//gate state

	public int _Open_gate_state;
	public int _best_gate_state;
	
	public GameObject[] _gate_lock;
	public GameObject[] _gate_unlock;
	
	public int[] _hd_hunt_state;

	void Start () {
		Debug.Log("Start 06");
		_state = 0;
	}
	
	void Update () {
	}
}
