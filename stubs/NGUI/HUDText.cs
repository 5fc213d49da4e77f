// Stand-in for the HUDText add-on of NGUI: keeps the latest floating texts instead of drawing them.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	public class Entry
	{
		public string text;
		public Color color;
		public float stay;
		public float time;
	}

	public int maxEntries = 10;
	public readonly List<Entry> entries = new List<Entry>();

	public void Add(object obj, Color c, float stayDuration)
	{
		if (obj == null)
			return;
		Entry e = new Entry();
		e.text = obj.ToString();
		e.color = c;
		e.stay = stayDuration;
		e.time = Time.time;
		entries.Add(e);
		while (entries.Count > maxEntries)
			entries.RemoveAt(0);
	}
}

// The object that holds the HUD widgets.
public class HUDRoot : MonoBehaviour
{
	public static GameObject go;

	void Awake()
	{
		go = gameObject;
	}
}
