/*
 * Stores active skill rows and finds them by type string or by index, scanning for the first match
 * or returning null. Each row also builds the keys for its name and info text from its type.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActiveSkillTable : MonoBehaviour
{
	[System.Serializable]
	public class Item
	{
		public int						index;
		public string					type;
		public int						point;
		public int						value;
		public int						price;
		public string					image;

		public Defined.ActiveSkillType	skillType;
		public float					coolTime;


		/// <summary>
		/// Appends a fixed suffix to type, so a row of type "x" gives "x_name" here and "x_info"
		/// below.
		/// </summary>
		public string	nameKey
		{
			get { return type + "_name"; }
		}

		public string	infoKey
		{
			get { return type + "_info"; }
		}
	}

	private static ActiveSkillTable		s_instance;
	public List<Item>					items = new List<Item>();


	public static ActiveSkillTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "ActiveSkillTable" );
				s_instance = go.AddComponent<ActiveSkillTable>();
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
		int idx = items.FindIndex ( entry => entry.index == index );

		if ( idx >= 0 )
		{
			item = items[idx];
		}

		return item;
	}
}
