/*
 * Loads its rows from the Resources prefab "Tables/NationTable" rather than starting empty, and
 * looks up a nation's image and abbreviation by Defined.Nation value.
 */
using UnityEngine;
using System.Collections.Generic;


public class NationTable : MonoBehaviour 
{
	private static NationTable s_instance;

	[System.Serializable]
	public class Item
	{
		public Defined.Nation	type;
		public string 			image;
		public string 			abbreviation;
	}

	public List<Item> items;

	public static NationTable instance
	{
		get
		{
			if ( s_instance == null )
			{
				// In the editor outside play mode, the prefab's own component is used without
				// instantiating it. In play, a copy is instantiated, and its Awake registers it
				// and keeps it across scene loads.
				if( Application.isEditor && !Application.isPlaying)
				{
					GameObject prefab = Resources.Load("Tables/" + (typeof(NationTable)).Name) as GameObject;
					s_instance = prefab.GetComponent<NationTable> () ;
				}
				else
				{
					GameObject go = Instantiate ( Resources.Load("Tables/" + (typeof(NationTable)).Name)) as GameObject;
					s_instance = go.GetComponent<NationTable>();
				}
			}
			
			return s_instance;
		}
	}

	void Awake()
	{
		if( s_instance == null )
		{
			s_instance = this;
			DontDestroyOnLoad( gameObject );
		}
		else
		{
			// A second copy logs an error and destroys itself, so the first one stays the
			// instance.
			Debug.LogError( "Table is singleton (" + name + ")" );
			Destroy(gameObject);
		}
	}

	public Item GetItem( Defined.Nation type )
	{
		return items.Find ( item => item.type == type );
	}
}
