using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// Holds the data tables by name. Each table is a root element with one child per row; the row's
/// attributes are its cells, and its ID attribute is the row id.
/// </summary>
public class SlXmlMgr {
	private static SlXmlMgr _instance;

	public static SlXmlMgr Instance {
		get {
			if(_instance == null) {
				_instance = new SlXmlMgr();
			}
			return _instance;
		}
	}

	private Dictionary<string, Dictionary<int, Dictionary<string, string>>> _tables = new Dictionary<string, Dictionary<int, Dictionary<string, string>>>();

	/// <summary>
	/// A table added again under the same name replaces the old one.
	/// </summary>
	public void AddTable(string name, string xml) {
		XmlDocument doc = new XmlDocument();
		doc.LoadXml(xml);
		Dictionary<int, Dictionary<string, string>> rows = new Dictionary<int, Dictionary<string, string>>();
		foreach(XmlNode node in doc.DocumentElement.ChildNodes) {
			if(node.NodeType != XmlNodeType.Element) continue;
			Dictionary<string, string> cells = new Dictionary<string, string>();
			foreach(XmlAttribute attr in node.Attributes) cells[attr.Name] = attr.Value;
			rows[int.Parse(cells["ID"], CultureInfo.InvariantCulture)] = cells;
		}
		_tables[name] = rows;
	}

	// A number cell is parsed by whichever getter reads it, so one cell may be read as text and as
	// a number.
	public int GetInt(string table, string column, int id) {
		return int.Parse(GetString(table, column, id), CultureInfo.InvariantCulture);
	}

	public long GetLong(string table, string column, int id) {
		return long.Parse(GetString(table, column, id), CultureInfo.InvariantCulture);
	}

	public float GetFloat(string table, string column, int id) {
		return float.Parse(GetString(table, column, id), CultureInfo.InvariantCulture);
	}

	public string GetString(string table, string column, int id) {
		return _tables[table][id][column];
	}

	public string GetText(string table, string column, int id) {
		return GetString(table, column, id);
	}

	public string GetUIText(int id) {
		return GetText("UIText", "Text", id);
	}
}
