/*
 * One lab list row; Selected and Unselected tween the button and copy its pressed or hover sprite
 * into its normal sprite.
 */
using UnityEngine;

public class UIInterfaceFactoryLabListItem : MonoBehaviour {

	public UIButton item;
	public new UILabel name;
	public UILabel level;
	public UISprite partImage;

	public void Selected()
	{
		Shared.UITween(item.gameObject, 1);
		item.normalSprite = item.pressedSprite;
	}

	public void Unselected()
	{
		Shared.UITween(item.gameObject, 2);
		item.normalSprite = item.hoverSprite;
	}
}
