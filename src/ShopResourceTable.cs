/*
 * Holds shop entries grouped by page. It returns a page's entries, or a page count based on
 * MAX_ITEM_SHOW_PAGE entries per screen, and can reorder the list by index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopResourceTable : MonoBehaviour 
{
	public	const int				MAX_ITEM_SHOW_PAGE = 6;
	private static ShopResourceTable s_instance;
	
	[System.Serializable]
	public class Item
	{
		public int							index;
		public Defined.ShopResourcePage		page;
		public int							value;
		public Defined.ShopResourcePriceType priceType;
		public float						price;
		public bool							isHot;
	}
	
	public	List<Item>					items = new List<Item>();
	
	public static ShopResourceTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "ShopResourceTable" );
				s_instance = go.AddComponent<ShopResourceTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem ( int index )
	{
		return items.Find ( item => item.index == index  );
	}

	public System.Collections.Generic.List<Item> GetItems ( Defined.ShopResourcePage page )
	{
		System.Collections.Generic.List<Item> items_sub = items.FindAll ( item => item.page == page );
		return items_sub;
	}

	public int GetPageCount ( Defined.ShopResourcePage page )
	{
		System.Collections.Generic.List<Item> items_sub = GetItems ( page );
		// Integer division drops the remainder: 13 entries give 2, and fewer than 6 give 0.
		return items_sub.Count / MAX_ITEM_SHOW_PAGE;
	}

	public void SortByIndex ()
	{
		// Rows are copied out and put back one by one, each placed before the first row with a
		// larger index. This insertion sort keeps rows with equal indices in their old order:
		// indices 3, 1, 3 become 1, 3, 3, with the first 3 still ahead.
		Item[] resort_items = new Item[items.Count];
		items.CopyTo ( resort_items );
		items.Clear ();
		for ( int i = 0; i < resort_items.Length; i++ )
		{
			Item find_item = resort_items[i];
			int index = 0;
			for ( index = 0; index < items.Count; index++ )
			{
				if ( items[index].index > find_item.index )
				{
					items.Insert ( index, find_item );
					break;
				}
			}

			if ( index == items.Count )
			{
				items.Add ( find_item );
			}
		}
	}
}
