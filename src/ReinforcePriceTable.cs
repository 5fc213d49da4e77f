/*
 * Lists reinforcement costs for each tank rank and level: two metal amounts, gold, gem and a
 * chance value. GetItem needs both rank and level to match and returns the first such row, or
 * null.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReinforcePriceTable : MonoBehaviour
{
	private static ReinforcePriceTable s_instance;

	[System.Serializable]
	public class Item
	{
		public Defined.TankRank		rank;
		public int					level;
		public Defined.Metal		metal1;
		public int					metalValue1;
		public Defined.Metal		metal2;
		public int					metalValue2;
		public int					gold;
		public int					gem;
		public int					chance;
	}
	
	public List<Item> items = new List<Item> ();
	
	public static ReinforcePriceTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "ReinforcePriceTable" );
				s_instance = go.AddComponent<ReinforcePriceTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Item GetItem ( Defined.TankRank rank, int level )
	{
		return items.Find ( item => item.rank == rank && item.level == level );
	}
	
}
