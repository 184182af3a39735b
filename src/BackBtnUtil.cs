using UnityEngine;

/// <summary>
/// The phone's back button. It closes the shared popups first, then the open menu, and with
/// neither open it asks to exit.
/// </summary>
public class BackBtnUtil : MonoBehaviour {
	private static BackBtnUtil _instance;
	// 1 while a shared popup is open: set by PopupPublicMsg's On methods, cleared by its AllMenuClose.
	public int _pop_state;
	// 1 while a menu is open: set by PopupPublicMsg.PopStatePlus, cleared by PopStateMinus.
	public int _menu_state;

	public static BackBtnUtil Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(BackBtnUtil)) as BackBtnUtil;
			}
			return _instance;
		}
	}

	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(_pop_state == 1)
			{
				PopupPublicMsg.Instance.AllMenuClose();
			}
			else if(_menu_state == 1)
			{
				PopupMenuManager.Instance.AllMenuClose();
			}
			else
			{
				PopupPublicMsg.Instance.OnExit();
			}
		}
	}
}
