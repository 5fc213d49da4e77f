/*
 * Gives each tank index a list of stat blocks, one per part. GetStatus returns the Defined.Status
 * of one part of one tank.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReinforceTable : MonoBehaviour
{
	private static ReinforceTable s_instance;
	
	public enum Parts
	{
		GUN,
		ARMOUR,
		ENGINE,
		TURRET,
		RADAR,
		RADIO
	}
	
	public enum ReinforceAttr
	{
		DAMAGE,
		TRANGE,
		TSPEED,
		FIRE,
		ARMOUR,
		MSPEED,
		RSPEED,
		ELEVATION
	}
	
	[System.Serializable]
	public class PartItem
	{
		public Parts			type;
		public Defined.Status	status = new Defined.Status();
	}
	
	[System.Serializable]
	public class Item
	{
		public int						index;
		public List<PartItem>			items = new List< PartItem>();
	}
	
	public List<Item> items = new List<Item> ();
	
	public static ReinforceTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "ReinforceTable" );
				s_instance = go.AddComponent<ReinforceTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Defined.Status GetStatus ( int tankIndex, Parts part  )
	{
		// The tank index must exist: Find returns null otherwise, and the loop below throws.
		Item targetItem = items.Find ( cItem => cItem.index == tankIndex );
		Defined.Status status = null;
		
		foreach ( PartItem targetPart in targetItem.items )
		{
			if ( targetPart.type == part )
			{
				status = targetPart.status;
				break;
			}
		}
		
		// Null when the tank has no entry for this part. The returned Status is the stored object
		// itself, so changing it changes the table.
		return status;
	}
	
}
