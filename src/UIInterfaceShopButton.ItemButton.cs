/*
 * Declares ItemButton, an empty serializable class nested in the partial UIInterfaceShopButton.
 */
using UnityEngine;

public partial class UIInterfaceShopButton
{
	[System.Serializable]
	public class ItemButton
	{
	}
}
