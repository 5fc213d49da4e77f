/*
 * Stores buff rows by index and turns one into a new Defined.BuffInfo by copying its type, value
 * and time. GetNosBuff does this for the row at NOS_BUFF_INDEX.
 */
using UnityEngine;
using System.Collections.Generic;

public class InstanceBuffTable : MonoBehaviour
{
	public const int		NOS_BUFF_INDEX = 150001;
	private static InstanceBuffTable s_instance;
	
	[System.Serializable]
	public class Item
	{
		public int				index;
		public Defined.BuffType	type;
		public float			value;
		public float			time;
	}

	public List<Item> items = new List<Item>();
	
	public static InstanceBuffTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "InstanceBuffTable" );
				s_instance = go.AddComponent<InstanceBuffTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}
	
	public Item GetItem(int index)
	{
		return items.Find ( item => item.index == index );
	}

	public Defined.BuffInfo GetInstanceBuff(int index)
	{
		// A new BuffInfo is built on every call, so changing the returned object's fields leaves
		// the table row as it was.
		Defined.BuffInfo buffInfo = new Defined.BuffInfo();

		// The index must exist: a missing row gives null here, and the field reads below then
		// throw.
		InstanceBuffTable.Item item = GetItem (index);

		buffInfo.type = item.type;
		buffInfo.value = item.value;
		buffInfo.time = item.time;

		return buffInfo;
	}

	public Defined.BuffInfo GetNosBuff( )
	{
		return GetInstanceBuff ( NOS_BUFF_INDEX );
	}
}
