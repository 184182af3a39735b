using UnityEngine;

public class AdventureExitBtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Exits the adventure through the shared dungeon instance.
	/// </summary>
	public void Ext()
	{
		AdventureDungeonEnter.Instance.ExitAdventure();

	}
}
