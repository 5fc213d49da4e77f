/*
 * Maps a map number to its campaign settings: six rank flags, an intro text key and a time limit.
 * The rows are reached through a singleton created on first access.
 */
using UnityEngine;
using System.Collections.Generic;

public class CampainInfoTable : MonoBehaviour
{
	[System.Serializable]
	public class Item
	{
		public int			map;
		public bool			rankG;
		public bool			rankF;
		public bool			rankE;
		public bool			rankD;
		public bool			rankC;
		public bool			rankB;
		public string		introKey;
		public int			timeLimit;
	}
	
	private static CampainInfoTable s_instance;
	public List<Item>		items = new List<Item> ();
	
	public static CampainInfoTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "CampainInfoTable" );
				s_instance = go.AddComponent<CampainInfoTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Item GetItem ( int map )
	{
		Item item = null;
		// Only the first row for a map counts. A map with no row gives null, so callers must check
		// the result.
		int index = items.FindIndex ( entry => entry.map == map );
		if ( index >= 0 )
		{
			item = items[index];
		}
		return item;
	}
}
