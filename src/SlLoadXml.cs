/*
 * Loads XML tables into SlXmlMgr at Awake, directly from inspector TextAssets and from asset
 * bundles through coroutines. Inline tables are keyed by asset name and bundle tables by their url
 * entry.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class SlLoadXml :  MonoBehaviour {		
	public bool			_isLoadFromPatch;
	public string[]		urlList;		//	www주소로 읽어올 Xml table 목록
	public TextAsset[] 	xmlList;		// 	에디터 상에서 드래그 해서 읽어올 Xml table 목록

	private void Awake()
	{
		// Each coroutine runs only up to its download yield here, so inline tables are added
		// before any bundle table.
		foreach(string url in urlList) StartCoroutine(waitLoadXml(url));
		if(xmlList != null)
		foreach(TextAsset asset in xmlList) if(asset != null) ReadXml(asset);
	}

	public void ReadXml(TextAsset asset)
	{
		SlXmlMgr.Instance.AddTable(asset.name, asset.text);
	}

	private IEnumerator waitLoadXml( string url)
	{		
			
		string fullUrl = "assetbundles/" + url + ".x";
		WWW download;
		
		if( fullUrl.IndexOf("file://") == 0 || fullUrl.IndexOf("http://") == 0)
			download = new WWW(fullUrl); 

		if( ( Application.platform == RuntimePlatform.OSXWebPlayer ) || ( Application.platform == RuntimePlatform.WindowsWebPlayer ) )
			download = new WWW(fullUrl); 
		else
			download = new WWW("file://" + Application.dataPath + "/../" + fullUrl); 

		yield return download;				
			
		AssetBundle assetBundle = download.assetBundle;

		if( assetBundle != null)
		{
			TextAsset go = (TextAsset) assetBundle.mainAsset;	
			if (go != null) SlXmlMgr.Instance.AddTable(url, go.text);
			else Debug.Log("Couldnt load resource");		
			// Unload(false) frees the bundle after its text has been handed to AddTable.
			assetBundle.Unload(false);
		}
		else Debug.Log("Couldnt load resource");		
		download.Dispose();
	}
}
