// TankTable: the tank rows from the contact server's data set (filled by PreContact).
using UnityEngine;
using System.Collections.Generic;

public class TankTable : MonoBehaviour 
{
	private static TankTable s_instance;

	[System.Serializable]
	public class Item
	{
		public int						index;
		public string					type;
		public int						oil;
		public int						point;
		public int						price;
		public int						maxLevel;
		public string					bulletType;
		public Defined.ActiveSize		size;
		public Defined.Nation			nation;
		public Defined.TankRank			rank;
		public int						mass;
		public Defined.TankBuyType		buyType;
	}

	public List<Item> items = new List<Item>();

	public static TankTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "TankTable" );
				s_instance = go.AddComponent<TankTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem ( int index )
	{
		return items.Find ( item => item.index == index );
	}

	// Repairing costs the share of the tank's price that matches the missing durability (0..100).
	public int GetRepairPrice ( Item item, int durability )
	{
		if ( item == null )
		{
			return 0;
		}
		int missing = 100 - System.Math.Max ( 0, System.Math.Min ( durability, 100 ) );
		return item.price * missing / 100;
	}

	public void SortByIndex ()
	{
		items.Sort ( ( a, b ) => a.index.CompareTo ( b.index ) );
	}
}
