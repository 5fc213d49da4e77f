/*
 * Pairs a type string with an index and returns the first row whose index matches, or null. The
 * rows sit in a singleton created on first access and kept across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatusTable : MonoBehaviour 
{
	private static StatusTable s_instance;

	[System.Serializable]
	public class Item
	{
		public string type;
		public int index;
	}

	public List<Item> items = new List<Item>();
	
	public static StatusTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "StatusTable" );
				s_instance = go.AddComponent<StatusTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Item GetItem(int index)
	{
		return items.Find ( item => item.index == index );
	}
	
}
