/*
 * Holds achievement rows, each with a reward, a category, a target value and a set/index pair. The
 * singleton is created with an empty list on first access and is kept across scene loads.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchieveTable : MonoBehaviour 
{
	private static AchieveTable s_instance;
	public static AchieveTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				GameObject go = new GameObject( "AchieveTable" );
				s_instance = go.AddComponent<AchieveTable>();
				DontDestroyOnLoad(go);
			}
			
			return s_instance;
		}
	}

	[System.Serializable]
	public class SetInfo
	{
		public int set;
		public int index;
	}

	[System.Serializable]
	public class Item
	{
		public int							index;
		public string						type;
		public string						desc; 
		public Defined.AchieveRewardType	rewardType;
		public string						rewardValue;
		public string						rewardDesc;
		public Defined.AchieveCategory		category;
		public int							value;
		public string						target;
		public bool							isOn;
		public SetInfo						setInfo = new SetInfo();
	}

	public List<Item> items = new List<Item>();

	public Item GetItem(int index)
	{
		// List.Find returns the first row with this index, or null when there is none.
		return items.Find ( item => item.index == index );
	}

}
