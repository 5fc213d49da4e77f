/*
 * Drives a shop panel made of Item slots. Each slot can show or hide its hot and sold-out badges,
 * and can switch between a plain image with a value and a single package sprite. SelectItem finds
 * the slot whose widget was chosen and sends that slot's product index to FactoryUICommand.
 */
using UnityEngine;

/// <summary>
/// User interface shop item button.
/// </summary>
public class UIInterfaceShopItemButton : MonoBehaviour 
{
	[System.Serializable] public class Item
	{
		public UIWidget widget;
		
		public UISprite image;
		public UILabel value;
		
		public UISprite priceType;
		public UILabel price;
		
		public UISprite hot;
		
		public UISprite package;
		
		public UISprite soldout;
		
		/// <summary>
		/// Hidden from the inspector, so other code must assign it before SelectItem sends it.
		/// </summary>
		[HideInInspector] public int productIndex;
		
		public void SetHot(bool isHot)
		{
			NGUITools.SetActive(hot.gameObject, isHot);
		}
		
		public void SetSoldOut(bool isSoldout)
		{
			NGUITools.SetActive(soldout.gameObject, isSoldout);
		}
		
		/// <summary>
		/// NoPackage and Package switch between two layouts: the image and value, or the package
		/// sprite.
		/// </summary>
		public void NoPackage()
		{
			NGUITools.SetActive(image.gameObject, true);
			NGUITools.SetActive(value.gameObject, true);
			
			NGUITools.SetActive(package.gameObject, false);
		}
		
		public void Package(string sprite)
		{
			NGUITools.SetActive(image.gameObject, false);
			NGUITools.SetActive(value.gameObject, false);
			
			NGUITools.SetActive(package.gameObject, true);
			package.spriteName = sprite;
		}
	}
	
	public Item[] items;
	
	#region IF LOBBY
	/// <summary>
	/// Only the first slot whose widget matches sends a request. A widget that matches no slot does
	/// nothing.
	/// </summary>
	public void SelectItem(UIWidget widget)
	{ 
		for(int i = 0; i < this.items.Length; i++)
		{
			if (this.items[i].widget == widget)
			{
				FactoryUICommand.instance.RequestShopResourceCommandIndex(this.items[i].productIndex);
				break;
			}
		}
	}
	#endregion
}
