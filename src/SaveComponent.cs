/*
 * Empty save and load hooks that subclasses override to store state in XML.
 */
using UnityEngine;
using System.Xml;

public class SaveComponent : MonoBehaviour {
	public virtual void SaveXml(XmlDocument doc, XmlNode node) {

	}
	public virtual void LoadXml(XmlNode node) {

	}
}
