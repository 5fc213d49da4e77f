/*
 * Groups the inspector-assigned widgets of a tank stats panel. It has one label per stat, a slider
 * array, and nested serializable groups for the durability, tank purchase and purchase notice
 * controls. These classes only hold references, and other code fills them in.
 */
using UnityEngine;

/// <summary>
/// User interface factory tank state.
/// </summary>
public class UIInterfaceFactoryTankState : MonoBehaviour
{
	/// <summary>
	/// Names ten stat positions, in the same order as the stat labels below, for use as indices
	/// into sliders.
	/// </summary>
	public enum SliderIndex
	{
		DAMAGE,
		ARMOUR,
		MAXHP,
		MSPEED,
		RSPEED,
		TSPEED,
		TRANGE,
		FIRETIME,
		RADAR,
		RADIO
	}
	
	/// <summary>
	/// Nested serializable classes appear as foldout groups in the inspector, so each command's
	/// widgets are wired together under one field.
	/// </summary>
	[System.Serializable] public class CommandDurability
	{
		public UIWidget widget;
		public UIButton button;
		public UILabel durability;
		public UISlider durabilitySlider;
		public UILabel durabilityPrice;
	}
	
	[System.Serializable] public class CommandBuyTank
	{
		public UIWidget widget;
		public UILabel price;
		public UILabel tank;
		public UIButton button;
		public UISprite coinImage;
	}
	
	[System.Serializable] public class CommandBuyNotice
	{
		public UIWidget widget;
		public UILabel notice;
	}
	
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
	/// <summary>
	/// Indexed by SliderIndex, so it needs one entry per enum value for every index to be valid.
	/// </summary>
	public UISlider[] sliders;
	public CommandDurability durability;
	public CommandBuyTank buyTank;
	public CommandBuyNotice buyNotice;
	public UIInterfaceFactoryTankList list;
}
