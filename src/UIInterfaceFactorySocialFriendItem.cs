/*
 * Holds only an index for a friend list entry and has no methods.
 */
using UnityEngine;

public class UIInterfaceFactorySocialFriendItem : MonoBehaviour {

	public int index;
	
	#region Methods
	
	#endregion
}
