/*
 * Holds a float value for each index in a singleton created on first access. GetItem returns the
 * first row with a matching index, or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class GemPriceTable : MonoBehaviour 
{
	private	static GemPriceTable s_instance;

	[System.Serializable]
	public class Item
	{
		public int			index;
		public float		value;
	}

	public List<Item> items = new List<Item>();


	public static GemPriceTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "GemPriceTable" );
				s_instance = go.AddComponent<GemPriceTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem ( int index )
	{
		return items.Find ( item => item.index == index );
	}
}
