/*
 * Holds references only, for the factory main screen: seven UIInterfaceFactoryPoint displays, the
 * start button, inviteAlram, the robot arms animation and a crew slot. It also keeps the current
 * FactoryMenuType, which SelectMenu records and nothing else.
 */
using UnityEngine;

public class UIInterfaceFactoryMain : MonoBehaviour {

	public UIInterfaceFactoryPoint oil;
	public UIInterfaceFactoryPoint gp;
	public UIInterfaceFactoryPoint jem;
	public UIInterfaceFactoryPoint copper;
	public UIInterfaceFactoryPoint iron;
	public UIInterfaceFactoryPoint aluminium;
	public UIInterfaceFactoryPoint titanium;
	public UIButton startButton;
	public UIWidget inviteAlram;
	public UIInterfaceRobotArmsAnimation robotArmsAnim;

	[System.Serializable]
	public class CrewSlot
	{
		public UIWidget widget;
		public UISprite character;
	}
	public CrewSlot crew;

	public FactoryMenuType menuType;

	public void SelectMenu(FactoryMenuType type)
	{
		menuType = type;
	}
}
