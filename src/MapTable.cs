/*
 * Steps from one map to the next or previous map of the same category, using list order. Only
 * MC_CAM and MC_CAM_RECON maps are reached, and an MC_CAM map also needs
 * ServerData.instance.isPlayableMap to return true for its index. Each direction tries the
 * neighbouring row first, then falls back to a scan of the whole list, and returns the current map
 * when nothing qualifies. The current index must be in the list: a missing one gives -1, and
 * FindCategory then throws.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapTable : MonoBehaviour 
{
	[System.Serializable]
	public class Item
	{
		public int index;
		public string type;
		public Defined.MapCategory category;
	}

	private static MapTable s_instance;
	public List<Item> items = new List<Item>();

	
	public static MapTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "MapTable" );
				s_instance = go.AddComponent<MapTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem (int index)
	{
		return items.Find ( item => item.index == index );
	}

	public Item GetNextItem ( int current )
	{
		int curIndex = FindListIndex ( current );

		Defined.MapCategory category = FindCategory ( curIndex );
		Item nextItem = null;
		ServerData serverData = ServerData.instance;

		// On the last row the step wraps around: the scan runs from the front and takes the first
		// other row of the same category that qualifies.
		bool isLastMap = ( curIndex + 1 == items.Count );
		if ( isLastMap )
		{
			for ( int i = 0; i < items.Count; i++ )
			{
				if ( i != curIndex )
				{
					if ( category == items[i].category )
					{
						if ( category == Defined.MapCategory.MC_CAM && serverData.isPlayableMap( items[i].index ) )
						{
							nextItem = items[i];
							break;
						}
						else if ( category == Defined.MapCategory.MC_CAM_RECON )
						{
							nextItem = items[i];
							break;
						}
					}
				}
			}
		}
		else
		{

			// The neighbour is used only when it shares the category and, for MC_CAM, is playable.
			// Otherwise the scan from index 0 picks the earliest map that qualifies. With rows A,
			// B, C where C is unplayable, stepping on from B gives A.
			if ( items[curIndex + 1].category == category && ( category != Defined.MapCategory.MC_CAM || serverData.isPlayableMap( items[curIndex + 1].index ) ) )
			{
				if ( category == Defined.MapCategory.MC_CAM && serverData.isPlayableMap( items[curIndex + 1].index ) )
				{
					nextItem = items[curIndex + 1];
				}
				else if ( category == Defined.MapCategory.MC_CAM_RECON )
				{
					nextItem = items[curIndex + 1];
				}
			}
			else
			{
				for ( int i = 0; i < items.Count; i++ )
				{
					if ( i != curIndex )
					{
						if ( category == items[i].category )
						{
							if ( category == Defined.MapCategory.MC_CAM && serverData.isPlayableMap( items[i].index ) )
							{
								nextItem = items[i];
								break;
							}
							else if ( category == Defined.MapCategory.MC_CAM_RECON )
							{
								nextItem = items[i];
								break;
							}
						}
					}
				}
			}
		}

		// Catches categories other than the two handled above, and the case where no other map
		// qualifies, so the caller still gets a row.
		if ( nextItem == null )
			nextItem = items[curIndex];

		return nextItem;
	}

	public Item GetPrevItem ( int current )
	{
		int curIndex = FindListIndex ( current );

		Defined.MapCategory category = FindCategory ( curIndex );
		Item prevItem = null;
		ServerData serverData = ServerData.instance;

		// On the first row the scan runs backwards from the end, so the last qualifying map of the
		// category is taken.
		bool isFirstMap = ( curIndex - 1 < 0 );
		if ( isFirstMap )
		{
			for ( int i = items.Count - 1; i >= 0; i-- )
			{
				if ( i != curIndex )
				{
					if ( category == items[i].category )
					{
						if ( category == Defined.MapCategory.MC_CAM && serverData.isPlayableMap( items[i].index ) )
						{
							prevItem = items[i];
							break;
						}
						else if ( category == Defined.MapCategory.MC_CAM_RECON )
						{
							prevItem = items[i];
							break;
						}
					}
				}
			}
		}
		else
		{
			
			// Unlike GetNextItem, this test does not check playability. An unplayable MC_CAM
			// neighbour therefore skips the scan, and the current map is returned.
			if ( items[curIndex - 1].category == category )
			{
				if ( category == Defined.MapCategory.MC_CAM && serverData.isPlayableMap( items[curIndex - 1].index ) )
				{
					prevItem = items[curIndex - 1];
				}
				else if ( category == Defined.MapCategory.MC_CAM_RECON )
				{
					prevItem = items[curIndex - 1];
				}
			}
			else
			{
				for ( int i = items.Count - 1; i >= 0; i-- )
				{
					if ( i != curIndex )
					{
						if ( category == items[i].category )
						{
							if ( category == Defined.MapCategory.MC_CAM && serverData.isPlayableMap( items[i].index ) )
							{
								prevItem = items[i];
								break;
							}
							else if ( category == Defined.MapCategory.MC_CAM_RECON )
							{
								prevItem = items[i];
								break;
							}
						}
					}
				}
			}
		}

		if ( prevItem == null )
			prevItem = items[curIndex];
		
		return prevItem;
	}

	private int FindListIndex ( int index )
	{
		return items.FindIndex ( item => item.index == index );
	}

	private Defined.MapCategory FindCategory ( int index )
	{
		return items[index].category;
	}
}
