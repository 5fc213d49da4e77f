using UnityEngine;

/// <summary>
/// Holds the resource shop's notice, item list and category toggles, each toggle paired with the
/// category it selects.
/// </summary>
public class UIInterfaceFactoryShopResource : MonoBehaviour 
{
	[System.Serializable]
	public class ToggleData
	{
		public FactoryUICommand.ShopToggleCategory category;
		public UIToggle toggle;
	}
	public UILabel notice;
	public UIInterfaceFactoryShopList list;
	public ToggleData[] toggles;	
	
}
