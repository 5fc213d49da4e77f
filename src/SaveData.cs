// SaveData: the local account and options, kept in PlayerPrefs.
using System;
using System.Globalization;
using UnityEngine;

public class SaveData
{
	[Serializable]
	public class Info
	{
		public string id = string.Empty;
		public string name = string.Empty;
		public string nickname = string.Empty;
		public bool usePassword;
		public bool isAgree;
		public Defined.LanguageType langType = Defined.LanguageType.ENGLISH;
		public DateTime? lastADTime;
		public Defined.LocalGameOption option = new Defined.LocalGameOption();
	}

	/// <summary>
	/// Every value is stored under this prefix plus the field's name, so "id" becomes the
	/// PlayerPrefs key "SaveData.id".
	/// </summary>
	const string KEY = "SaveData.";
	static SaveData s_instance;

	public Info info = new Info();

	/// <summary>
	/// The first read builds a SaveData and fills it from PlayerPrefs; every later read returns
	/// that same object, so edits to info are shared until Save writes them out.
	/// </summary>
	public static SaveData instance {
		get {
			if (s_instance == null) {
				s_instance = new SaveData();
				s_instance.Load();
			}
			return s_instance;
		}
	}

	public void Save() {
		Set("id", info.id);
		Set("name", info.name);
		Set("nickname", info.nickname);
		Set("usePassword", info.usePassword);
		Set("isAgree", info.isAgree);
		Set("langType", (int)info.langType);
		// A missing time is written as an empty string, which Get turns back into null, so
		// lastADTime stays null after Load; otherwise the DateTime's Ticks are written as a whole
		// number and parsed back as a long.
		Set("lastADTime", info.lastADTime.HasValue ? info.lastADTime.Value.Ticks : string.Empty);
		Set("isPlayMusic", info.option.isPlayMusic);
		Set("isUseAlarm", info.option.isUseAlarm);
		Set("isUseVibrate", info.option.isUseVibrate);
		Set("isViewNoticeToday", info.option.isViewNoticeToday);
		Set("soundVolume", info.option.soundVolume);
		Set("graphicType", info.option.graphicType);
		Set("padType", info.option.padType);
		Set("camType", info.option.camType);
		Set("lastConnectDayOfYear", info.option.lastConnectDayOfYear);
	}

	/// <summary>
	/// Every saved key is overwritten with the defaults of a new Info, so the next Load reads
	/// defaults too.
	/// </summary>
	public void ResetAndSave() {
		info = new Info();
		Save();
	}

	// Keys never saved keep the defaults of a new Info.
	void Load() {
		info = new Info();
		info.id = Get("id") ?? info.id;
		info.name = Get("name") ?? info.name;
		info.nickname = Get("nickname") ?? info.nickname;
		info.usePassword = Get("usePassword", info.usePassword);
		info.isAgree = Get("isAgree", info.isAgree);
		// The language is kept as its enum's integer value and cast back here.
		info.langType = (Defined.LanguageType)Get("langType", (int)info.langType);
		string ticks = Get("lastADTime");
		if (ticks != null)
			info.lastADTime = new DateTime(long.Parse(ticks, CultureInfo.InvariantCulture));
		info.option.isPlayMusic = Get("isPlayMusic", info.option.isPlayMusic);
		info.option.isUseAlarm = Get("isUseAlarm", info.option.isUseAlarm);
		info.option.isUseVibrate = Get("isUseVibrate", info.option.isUseVibrate);
		info.option.isViewNoticeToday = Get("isViewNoticeToday", info.option.isViewNoticeToday);
		info.option.soundVolume = Get("soundVolume", info.option.soundVolume);
		info.option.graphicType = Get("graphicType", info.option.graphicType);
		info.option.padType = Get("padType", info.option.padType);
		info.option.camType = Get("camType", info.option.camType);
		info.option.lastConnectDayOfYear = Get("lastConnectDayOfYear", info.option.lastConnectDayOfYear);
	}

	/// <summary>
	/// Convert.ToString with the invariant culture writes 0.5f as "0.5" on any device locale, the
	/// form the invariant parses in the Get overloads expect; a bool becomes "True" or "False".
	/// </summary>
	static void Set(string key, object value) {
		PlayerPrefs.SetString(KEY + key, Convert.ToString(value, CultureInfo.InvariantCulture));
	}

	// A missing key reads as null; the saved strings whose default is empty need no mark.
	static string Get(string key) {
		string s = PlayerPrefs.GetString(KEY + key);
		return string.IsNullOrEmpty(s) ? null : s;
	}

	/// <summary>
	/// bool.Parse reads back the "True" or "False" that Set writes; a string that is neither
	/// throws.
	/// </summary>
	static bool Get(string key, bool value) {
		string s = Get(key);
		return s == null ? value : bool.Parse(s);
	}

	static int Get(string key, int value) {
		string s = Get(key);
		return s == null ? value : int.Parse(s, CultureInfo.InvariantCulture);
	}

	static float Get(string key, float value) {
		string s = Get(key);
		return s == null ? value : float.Parse(s, CultureInfo.InvariantCulture);
	}
}
