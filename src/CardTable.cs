/*
 * Keeps card rows with sex and nation, and finds the first row that matches an index or a type
 * string, giving null when nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;


public class CardTable : MonoBehaviour 
{
	private static CardTable s_instance;

	[System.Serializable]
	public class Item
	{
		public int			index;
		public string		type;
		public string		sex;
		public Defined.Nation nation;
	}

	public List<Item> items = new List<Item>();

	/// <summary>
	/// Reading instance before any table exists creates an empty one on a new GameObject that
	/// survives scene loads.
	/// </summary>
	public static CardTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "CardTable" );
				s_instance = go.AddComponent<CardTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Item GetItem ( int index )
	{
		return items.Find ( item => item.index == index );
	}

	public Item GetItem ( string type )
	{
		return items.Find ( item => item.type == type );
	}

}
