/*
 * One row of the invite list, with two friend slots. SetData fills both slots, and OnSelect sends
 * an invite for the slot whose widget was pressed.
 */
using UnityEngine;

public class UIInterfaceFactoryPlayerInviteItem : MonoBehaviour 
{

	[System.Serializable]
	public class Item
	{
		public UIWidget widget;
		public UISprite character;
		public UILabel nickname;
		public Defined.FriendInfo info;
	}
	public Item[] items;
	
	public void OnSelect(UIWidget widget)
	{
		for (int i = 0; i < items.Length; i++)
		{
			if (items[i].widget == widget)
			{
				FactoryUICommand.instance.RequestInvitePlayer(items[i].info);
				break;
			}
		}
	}
	
	/// <summary>
	/// items must hold at least two entries: index 0 is the left slot and index 1 is the right.
	/// </summary>
	public void SetData(Defined.FriendInfo left, Defined.FriendInfo right)
	{
		UpdateItem(items[0], left);
		UpdateItem(items[1], right);
	}
	
	/// <summary>
	/// A null friend hides the slot and stores null in item.info. A negative profileCardType means
	/// there is no profile card, so the base portrait is used instead of a CardTable lookup.
	/// </summary>
	void UpdateItem(Item item, Defined.FriendInfo info)
	{
		if (info == null)
		{
			NGUITools.SetActive(item.widget.gameObject, false);
		}
		else 
		{					
			NGUITools.SetActive(item.widget.gameObject, true);
			if (info.profileCardType < 0)
			{
				item.character.spriteName = "user_pic_base";
			}
			else
			{
				CardTable.Item card = CardTable.instance.GetItem(info.profileCardType);
				item.character.spriteName = Shared.GetMiniCardCharacter(card.type, info.profileCardRank, card.sex);
			}
			item.nickname.text = info.nickname;	
		}
		item.info = info;
	}
}
