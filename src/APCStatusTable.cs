/*
 * Keeps one table, shared across the whole process, that maps an APC type number and a tank rank
 * to a status. The first read of instance builds a GameObject that survives scene loads and
 * carries the component. GetStatus then looks entries up in items.
 */
using UnityEngine;
using System.Collections.Generic;

public class APCStatusTable : MonoBehaviour 
{
	static APCStatusTable s_instance;
    public static APCStatusTable instance{
		get{
			if( s_instance == null )
			{
				GameObject go = new GameObject("APCStatusTable");
				s_instance = go.AddComponent<APCStatusTable>();
				DontDestroyOnLoad(go);
            }
            return s_instance;
        }
    }

	public List<Item> items = new List<Item>();
    
    /// <summary>
    /// Find returns the first item whose type equals apc. The caller must make sure that item
    /// exists and that its status holds an entry for rank.
    /// </summary>
    public Defined.Status GetStatus(int apc, Defined.TankRank rank) {
        Item found = items.Find(item => item.type == apc);
        return found.status[rank];
    }
    
    [System.Serializable]
    public class Item {
        public int type;
        public Dictionary<Defined.TankRank, Defined.Status> status = new Dictionary<Defined.TankRank, Defined.Status>();
    }
}
