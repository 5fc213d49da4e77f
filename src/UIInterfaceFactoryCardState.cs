/*
 * Holds references only, for a card screen: a scrollable list whose Reposition re-lays the grid
 * and re-enables its spring, a left and right command pair, label pairs for attributes, and the
 * widgets of the shown card, its count and its sell animation.
 */
using UnityEngine;

public class UIInterfaceFactoryCardState : MonoBehaviour {

	[System.Serializable]
	public class CardList
	{
		public UIGrid grid;
		public UIInterfaceFactoryCardListItem sample;
		public SpringPanel spring;

		public void Reposition()
		{
			grid.Reposition();
			spring.enabled = true;
		}
	}
	public CardList list;

	[System.Serializable]
	public class Command
	{
		public GameObject gameObject;
		public UIInterfaceImageButton left;
		public UIInterfaceImageButton right;
	}
	public Command command;

	[System.Serializable]
	public class CardAttr
	{
		public UILabel desc;
		public UILabel value;
	}
	/// <summary>
	/// Each entry pairs a description label with its value label; the factory scene gives six.
	/// </summary>
	public CardAttr[] cardAttrs;

	public UIWidget cardWidget;
	public UIWidget[] buyCards;
	public UISprite cardBg;
	public UISprite cardFlag;
	public UISprite cardFrame;
	public UISprite cardCharacter;
	public UILabel cardName;
	public UILabel cardCount;
	public Transform cardAnimDummy;
	public Animation cardSellAnim;
}
