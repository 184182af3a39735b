using UnityEngine;

/// <summary>
/// The first-start tutorial, and the earnings while away on later starts. _state is 0 until the
/// last tutorial page closes (PopupPublicMsg.OffTuto12 sets 1); SaveManager keeps it.
/// </summary>
public class StartHelp : MonoBehaviour {
	private static StartHelp _instance;
	public int _state;
	// The tutorial page shown last, 1 to 12; 0 before the title closes. Not saved, so an
	// unfinished tutorial starts again at page 1.
	public int _tuto_page;

	public static StartHelp Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = FindObjectOfType(typeof(StartHelp)) as StartHelp;
			}
			return _instance;
		}
	}

	/// <summary>
	/// Runs when the title closes: opens the first tutorial page, or once the tutorial is done
	/// works out and shows the earnings while away (its button pays them with GetItem).
	/// </summary>
	public void StatrCheck()
	{
		if(_state == 0)
		{
			_tuto_page = 1;
			PopupPublicMsg.Instance.OnTuto01();
		}
		else
		{
			StartWorkerGetDirt.Instance.WorkerGetDirt();
			PopupPublicMsg.Instance.OnWorkGet();
		}
	}

	/// <summary>
	/// Runs on every dirt tap. Once the page shown has been closed (its own button or the back
	/// button), the next tap opens the next page; a tap while it is still open changes nothing.
	/// Page 12 is the last: its button, OffTuto12, ends the tutorial.
	/// </summary>
	public void tuto()
	{
		if(_state == 1 || _tuto_page < 1 || _tuto_page >= 12)
		{
			return;
		}

		PopupPublicMsg msg = PopupPublicMsg.Instance;
		GameObject[] pages = { msg._pop_tuto01, msg._pop_tuto02, msg._pop_tuto03, msg._pop_tuto04,
		                       msg._pop_tuto05, msg._pop_tuto06, msg._pop_tuto07, msg._pop_tuto08,
		                       msg._pop_tuto09, msg._pop_tuto10, msg._pop_tuto11, msg._pop_tuto12 };
		System.Action[] open = { msg.OnTuto01, msg.OnTuto02, msg.OnTuto03, msg.OnTuto04,
		                         msg.OnTuto05, msg.OnTuto06, msg.OnTuto07, msg.OnTuto08,
		                         msg.OnTuto09, msg.OnTuto10, msg.OnTuto11, msg.OnTuto12 };

		if(!pages[_tuto_page - 1].activeSelf)
		{
			open[_tuto_page]();
			_tuto_page++;
		}
	}
}
