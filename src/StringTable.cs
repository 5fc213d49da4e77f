/*
 * Serves localized strings from per-language key-value lists through a singleton loaded from the
 * Tables resources prefab; GetString picks the list for the saved language, falling back to
 * English.
 */
using UnityEngine;
using System.Collections.Generic;

public class StringTable : MonoBehaviour {
	public static StringTable instance
	{
		get {
			if (s_instance == null) {
				// In edit mode the prefab asset is used as is; in play mode a copy is
				// instantiated, and its Awake sets s_instance first.
				if (Application.isEditor && !Application.isPlaying) {
					GameObject go = Resources.Load("Tables/" + typeof(StringTable).Name) as GameObject;
					s_instance = go.GetComponent<StringTable>();
				}
				else {
					GameObject go = Instantiate(Resources.Load("Tables/" + typeof(StringTable).Name)) as GameObject;
					s_instance = go.GetComponent<StringTable>();
				}
			}
			
			return s_instance;
		}
	}


	private static StringTable s_instance;

	[System.Serializable]
	public class Item {
		public string key;
		public string value;
	}
	public List<Item> items_Eng = new List<Item>();
	public List<Item> items_Kor = new List<Item>();
	public List<Item> items_Tpe = new List<Item>();
	public List<Item> items_Jpn = new List<Item>();
	public List<Item> items_Chn = new List<Item>();

	void Awake()
	{
		if (s_instance == null)
		{
			s_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Debug.LogError("Table is singleton (" + name + ")");
			// A second copy is destroyed so only the first stays registered.
			Destroy(gameObject);
		}
	}


	public string GetString(string key) {
		if (Application.isPlaying == false) {
			return null;
		}
		List<Item> items = items_Eng;
		switch (SaveData.instance.info.langType) {
		case Defined.LanguageType.KOREAN:
			items = items_Kor;
			break;
		case Defined.LanguageType.TAIPEI:
			items = items_Tpe;
			break;
		case Defined.LanguageType.JAPANESE:
			items = items_Jpn;
			break;
		case Defined.LanguageType.CHINESE:
			items = items_Chn;
			break;
		}
		// A missing key gives an empty string; stored backslash-n pairs become real newlines, so
		// "A\nB" shows as two lines.
		Item findItem = items.Find(item => item.key == key);
		return findItem == null ? string.Empty : findItem.value.Replace("\\n", "\n");
	}
}
