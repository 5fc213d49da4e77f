/*
 * Keeps APC rows in a singleton that is created on first access, and looks them up by type, by
 * index or at random. Both GetItem overloads take the first row that matches and return null when
 * no row matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class APCTable : MonoBehaviour
{
	[System.Serializable]
	public class Item
	{
		public int			index;
		public string		type;
		public float		mass;
		public Defined.APCReward	reward;
	}

	private static APCTable s_instance;

	public List<Item> items = new List<Item> ();

	public static APCTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "APCTable" );
				s_instance = go.AddComponent<APCTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem ( string type )
	{
		Item item = null;

		int index = items.FindIndex ( entry => entry.type == type );
		if ( index >= 0 )
		{
			item = items[index];
		}
		return item;
	}

	public Item GetItem ( int index )
	{
		Item item = null;
		int id = items.FindIndex ( entry => entry.index == index );

		if ( id >= 0 )
		{
			item = items[id];
		}

		return item;
	}

	public Item GetRandomItem ( )
	{
		Item item = null;
		// The int overload of Random.Range excludes its upper bound, so every position can be
		// picked. An empty list makes this index 0, and the indexing then throws.
		item =  items[Random.Range(0, items.Count)];

		return item;
	}
}
