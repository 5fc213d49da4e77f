/*
 * Shows a card row's selection through its UIButton sprites. SetSprite stores the base name as
 * hover and normal and the base plus "_select" as pressed. Selected and Unselected tween the
 * button and copy pressed or hover into normal.
 */
using UnityEngine;

public class UIInterfaceFactoryCardListItem : MonoBehaviour {

	public UIButton item;
	public UISprite bg;
	public UISprite frame;
	public UISprite character;
	public UISprite flag;
	public UILabel cardName;

	public void SetSprite(string spriteName)
	{
		item.hoverSprite = spriteName;
		// For a base name "card01" the pressed sprite is "card01_select".
		item.pressedSprite = spriteName + "_select";
		item.normalSprite = spriteName;
	}

	public void Selected()
	{
		Shared.UITween(item.gameObject, 1);
		item.normalSprite = item.pressedSprite;
	}

	public void Unselected()
	{
		Shared.UITween(item.gameObject, 2);
		// This restores the base sprite only because SetSprite gave hover and normal the same
		// name; before any SetSprite it copies whatever hoverSprite already holds.
		item.normalSprite = item.hoverSprite;
	}

	public void Dead()
	{
		Destroy(gameObject);
	}
}
