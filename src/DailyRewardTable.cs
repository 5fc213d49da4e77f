/*
 * Lists a reward type and amount for each date value, and returns the first row for a given date,
 * or null. The singleton is made on first access with an empty list.
 */
using UnityEngine;
using System.Collections.Generic;


public class DailyRewardTable : MonoBehaviour
{
	[System.Serializable]
	public class Item
	{
		public int						date;
		public Defined.DailyReward		type;
		public int						value;
	}

	private static DailyRewardTable s_instance;
	public List<Item>				items = new List<Item> ();
	
	public static DailyRewardTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "DailyRewardTable" );
				s_instance = go.AddComponent<DailyRewardTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Item GetItem ( int date )
	{
		Item item = null;
		// Dates are matched exactly, so a date with no row gives null and not the nearest reward.
		int index = items.FindIndex ( entry => entry.date == date );
		if ( index >= 0 )
		{
			item =  items[index];
		}
		return item;
	}

	public void SortByDate ( )
	{
		if ( items.Count <= 0 )
			return;

		Item[] array = items.ToArray ();
	}
}
