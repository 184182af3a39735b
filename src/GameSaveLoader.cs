using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;

[Serializable]
public class GameSaveLoader {
	protected MySave _mySave;

	public string[] _fileLIST;
	protected int _saveFileMaxCount = 5;

	//저장될 Game Data를 저장할 파일 경로
	protected string strSaveFilePath = "/Resources/Save/";
	protected string saveFileName = "save";
	protected string saveExtendName = ".data";

	protected List<string> saveFileNameLIST = new List<string>();

	//Component를 찾아다닙니다.
	protected void FindMySave() {
		_mySave = UnityEngine.Object.FindObjectOfType (typeof(MySave)) as MySave;
	}

	//파일에 저장합니다. 추후 .data파일에 저장이 됩니다.
	public void Save() {
		//Component를 찾아다닙니다.
		FindMySave ();

		// The tick count goes into the file name, so saves made at different ticks get different
		// names.
		DateTime now = DateTime.Now;
		string path = string.Empty;

		path = Application.persistentDataPath + strSaveFilePath;

		if (!Directory.Exists (path)) {
			Directory.CreateDirectory (path);
		}

		// The list is read before the new file is written, so it holds only earlier saves.
		_fileLIST = System.IO.Directory.GetFiles (path);

		//파일리스트에서 생성시간 체크
		for (int i = 0; i < _fileLIST.Length; i++) {
			// Orders the list newest first by creation time, so index 0 is the newest file and the
			// last index the oldest.
			for (int j = i + 1; j < _fileLIST.Length; j++) {
				DateTime preTicks = System.IO.File.GetCreationTime (_fileLIST [i]);
				DateTime nextaTicks = System.IO.File.GetCreationTime (_fileLIST [j]);

				if (nextaTicks.Ticks > preTicks.Ticks) {
					string temp = _fileLIST [i];
					_fileLIST [i] = _fileLIST [j];
					_fileLIST [j] = temp;
				}
			}
		}

		//지정된 경로에 파일 생성
		if(Save (path + saveFileName + now.Ticks.ToString () + saveExtendName))
		{
			//파일생성이 성공되었을 경우 _fileLIST크기가 _saveFileMaxCount 이상이라면 가장 오래된 파일을 지워준다
			if (this._fileLIST != null && this._saveFileMaxCount <= this._fileLIST.Length) {
				// Deletes one file, the oldest earlier save. With a limit of 5 and 5 earlier
				// files, the sixth save removes the oldest and leaves 5.
				System.IO.File.Delete (_fileLIST [_fileLIST.Length - 1]);
			}
		}

	}

	//생성된 파일에 Encode 데이터를 기록합니다.
	public bool Save(string savePath) {
		return _mySave.Save (savePath);
	}

	//저장된 파일 중 최근에 저장된 파일을 불러옵니다.
	public void Load() {
		//Component를 찾아다닙니다.
		FindMySave();

		string path = string.Empty;
		path = Application.persistentDataPath + strSaveFilePath;

		if (!Directory.Exists (path)) return;

		//경로에 있는 파일 Name을 받아옵니다
		_fileLIST = System.IO.Directory.GetFiles (path);

		//파일리스트에서 생성시간 체크
		for (int i = 0; i < _fileLIST.Length; i++) {
			for (int j = i + 1; j < _fileLIST.Length; j++) {
				DateTime preTicks = System.IO.File.GetCreationTime (_fileLIST [i]);
				DateTime nextaTicks = System.IO.File.GetCreationTime (_fileLIST [j]);

				if (nextaTicks.Ticks > preTicks.Ticks) {
					string temp = _fileLIST [i];
					_fileLIST [i] = _fileLIST [j];
					_fileLIST [j] = temp;
				}
			}
		}	
		//파일이 존재할 때 정보를 불러옵니다
		foreach (var file in _fileLIST) {
			// Tries files newest first and stops at the first that loads. A file that fails is
			// deleted by MySave.Load, and the next older one is tried.
			if(Load (file))
			{
				Debug.Log (file);
				return;
			}
		}
		Debug.Log("Load Fail");
	}

	//입력된 경로에있는 파일에서 가저온 Encode데이터를 Decode 하여 Object에 넣어줍니다.
	public bool Load(string filePath) {
		return _mySave.Load (filePath);
	}
}
