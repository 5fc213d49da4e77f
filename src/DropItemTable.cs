/*
 * Picks a drop type by a weighted roll. Rows with the same set number carry rates, IsValidRating
 * checks that the roll is below their sum, and GetDropItemType finds the band the roll falls in,
 * in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class DropItemTable : MonoBehaviour 
{
	[System.Serializable]
	public class Item
	{
		public Defined.DropItemType type;
		public int set;
		public int rate;
		public int value;
		public int from;
		public int to;
	}

	private static DropItemTable s_instance;
	public List<Item> items = new List<Item>();

	public static DropItemTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "DropItemTable" );
				s_instance = go.AddComponent<DropItemTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public bool IsValidRating ( int set, int rating )
	{
		int sum = 0;

		foreach ( Item item in items )
		{
			if ( item.set == set )
				sum += item.rate;
		}

		return rating < sum;
	}

	public Defined.DropItemType GetDropItemType ( int set, int rating )
	{
		int sum = rating;

		Defined.DropItemType result = Defined.DropItemType.NONE;
		foreach ( Item item in items )
		{
			if ( item.set == set )
			{
				// Example with rates 50, 30, 20 and rating 65: 50 is not above 65, leaving 15; 30
				// is above 15, so the second row wins. A rating at or above the total returns
				// NONE.
				if ( item.rate > sum )
				{
					result = item.type;
					break;
				}	

				sum -= item.rate;
			}
		}

		return result;
	}
	
	public Item GetItem(Defined.DropItemType type)
	{
		return items.Find ( item => item.type == type );
	}

}
