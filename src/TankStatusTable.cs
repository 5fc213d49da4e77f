/*
 * Stores a Defined.Status for each tank index, in a singleton created on first access. GetItem
 * returns the first row for a tank, or null when the tank has no row.
 */
using UnityEngine;
using System.Collections.Generic;

public class TankStatusTable : MonoBehaviour 
{
	private static TankStatusTable s_instance;

	[System.Serializable]
	public class Item
	{
		public int index;
		public Defined.Status	status = new Defined.Status();
	}

	public List<Item> items = new List<Item>();
	
	public static TankStatusTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "TankStatusTable" );
				s_instance = go.AddComponent<TankStatusTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem(int tankIndex)
	{
		return items.Find ( item => item.index == tankIndex );
	}
}
