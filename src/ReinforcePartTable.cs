/*
 * Maps a part row index to its ReinforceTable.Parts value and image, through a singleton created
 * empty on first access. GetItem returns the first matching row or null.
 */
using UnityEngine;
using System.Collections.Generic;


public class ReinforcePartTable : MonoBehaviour
{
	[System.Serializable]
	public class Item
	{
		public int						index;
		public ReinforceTable.Parts		type;
		public string					image;
	}
	
	private static ReinforcePartTable s_instance;
	public List<Item> items = new List<Item> ();
	
	public static ReinforcePartTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "ReinforcePartTable" );
				s_instance = go.AddComponent<ReinforcePartTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	public Item GetItem ( int partIndex )
	{
		return items.Find ( item => item.index == partIndex );
	}

}
