/*
 * Holds references only, for the lab screen: a part list whose Reposition re-lays the grid and
 * re-enables its spring, a tank name and one label per stat, the stat sliders, and three button
 * groups (gem, gold with two metal costs, next time), each with its own widget.
 */
using UnityEngine;

public class UIInterfaceFactoryLabState : MonoBehaviour {

	[System.Serializable]
	public class PartList
	{
		public UIGrid grid;
		public UIInterfaceFactoryLabListItem sample;
		public SpringPanel spring;

		public void Reposition()
		{
			grid.Reposition();
			spring.enabled = true;
		}
	}
	public PartList list;

	public UILabel tankName;
	public UILabel damage;
	public UILabel armour;
	public UILabel maxhp;
	public UILabel mSpeed;
	public UILabel rSpeed;
	public UILabel tSpeed;
	public UILabel tRange;
	public UILabel fireTime;
	public UILabel radar;
	public UILabel radio;
	// Two a stat, in the order of the labels above: the current value, then the value after the next step.
	public UISlider[] sliders;
	public Transform gageAnimTransform;

	[System.Serializable]
	public class GemButton
	{
		public UIWidget widget;
		public UILabel gem;
	}
	public GemButton gemBtn;

	[System.Serializable]
	public class GoldButton
	{
		public UIWidget widget;
		public UILabel gold;
		public UILabel metal1;
		public UISprite metalImage1;
		public UILabel metal2;
		public UISprite metalImage2;
		public UILabel persent;
	}
	public GoldButton goldBtn;

	[System.Serializable]
	public class NextTime
	{
		public UIWidget widget;
		public UILabel time;
	}
	public NextTime nextTime;
}
