/*
 * A scene component that writes every SaveComponent in _saveComps into one XML document and reads
 * them back, with the S and L keys calling the GameSaveLoader. Save builds a Root element, lets
 * each component add its children, appends a CheckNode last, then passes the XML text through
 * MyCrypt and overwrites the file. Load reverses this and rejects a file without CheckNode; on IO,
 * XML or crypto errors it deletes the file and returns false, so the loader moves on to the next
 * file. _isText must be the same when saving and loading.
 */
using UnityEngine;
using System;
using System.Xml;
using System.IO;
using System.Security.Cryptography;

[Serializable]
public class MySave : MonoBehaviour {
	public SaveComponent[] _saveComps;

	public GameSaveLoader saveLoader = new GameSaveLoader ();
	//text저장 Or 바이너리 저장.
	public bool _isText = true;

	static MySave _inst = null;

	public static MySave inst {
		get {
			// The instance is looked up on first use and cached; OnDestroy clears the cache so a
			// later lookup searches the scene again.
			if(_inst == null) {
				_inst = GameObject.FindObjectOfType<MySave>();
			}
			return _inst;
		}
	}

	void Update() {
		if (Input.GetKeyDown (KeyCode.S)) {
			saveLoader.Save ();
			Debug.Log ("save");
		}
		if (Input.GetKeyDown (KeyCode.L)) {
			Debug.Log ("load");
			saveLoader.Load ();
		}
	}
	public bool TestLoad(string path){
		return true;
	}


	void OnDestroy() {
		_inst = null;
	}

	public bool Save(string path) {
		//XmlDocument 생성
		XmlDocument doc = new XmlDocument();

		//xml나타내는 인자값 추가
		doc.AppendChild (doc.CreateXmlDeclaration("1.0", "UTF-8", null));

		//최상위 rootNode 추가
		XmlElement rootNode = doc.CreateElement("element", "Root", string.Empty);
		XmlAttribute atr = doc.CreateAttribute ("xmlns:xsi");
		atr.Value = "http://www.w3.org/2001/XMLSchema-instance";
		rootNode.SetAttributeNode (atr);

		foreach (SaveComponent comp in _saveComps) {
			comp.SaveXml (doc, rootNode);
		}
			
		//CheckNode 추가
		XmlElement checkNode = doc.CreateElement("element", "CheckNode", string.Empty);
		// CheckNode is added after all components have written, so finding it on load shows the
		// whole document was built.
		rootNode.AppendChild(checkNode);

		doc.AppendChild (rootNode);

		byte[] data = MyCrypt.Encrypt (doc.InnerXml, _isText);

		FileStream f = File.Open (path, FileMode.Create);
		f.Write (data, 0, data.Length);
		f.Close ();
		return true;
	}

	public bool Load(string path) {
		Debug.Log (path);

		try{
			FileStream fs = File.Open (path, FileMode.Open);
			byte[] buffer = new byte[fs.Length];
			fs.Read (buffer, 0, (int)fs.Length);
			fs.Close ();

			String decryptStr = MyCrypt.Decrypt (buffer, _isText);

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml (decryptStr);

			XmlNode firstChild = doc.FirstChild;
			XmlNode node = doc.SelectSingleNode("Root");

			XmlNode check = node.SelectSingleNode ("CheckNode");
			if (check == null) {
				return false;
			}

			foreach (SaveComponent comp in _saveComps) {
				comp.LoadXml (node);
			}

			Debug.Log ("Load Success : " + path);
			return true;
		}catch(Exception err) when (err is IOException || err is XmlException || err is CryptographicException){
			Debug.Log ("Load Fail : " + path + " " + err.Message);
			// Deleting the unreadable file keeps it from being tried again on later loads.
			File.Delete (path);
			return false;
		}			
	}

	public XmlNode AddNode(XmlDocument doc, XmlNode parentNode, string nodeName, params object[] val) {
		XmlNode node = doc.CreateNode("element", nodeName, string.Empty);
		// Only the first value in val is written; an empty val throws.
		node.InnerText = val[0].ToString();
		parentNode.AppendChild(node);
		//부모 노드에 노드추가
		return node;
	}

	string GetString(XmlNode currNode, string selectNodeName) {
		return currNode.SelectSingleNode (selectNodeName).InnerText.Trim ();
	}
	
	int GetInt(XmlNode currNode, string selectNodeName) {
		return int.Parse (currNode.SelectSingleNode (selectNodeName).InnerText.Trim ());
	}
	
	float GetFloat(XmlNode currNode,  string selectNodeName) {
		return float.Parse (currNode.SelectSingleNode (selectNodeName).InnerText.Trim ());
	}
}
