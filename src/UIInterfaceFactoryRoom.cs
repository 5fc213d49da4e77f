/*
 * Collects inspector references for the battle-room screen. The nested serializable classes group
 * related widgets, such as slot options, the active-skill shop and player slots, so each appears
 * as a foldout in the inspector.
 */
using UnityEngine;

public class UIInterfaceFactoryRoom : MonoBehaviour {

	public UIInterfaceImageButton readyButton;
	public UILabel mState;	
	public UILabel rState;
	public UILabel gp;
	public UILabel oil;
	public UIInterfaceRoomMapPanel map;
	
	public UIInterfaceRoomSkillButton activeSkill;
	public UIButton activeSkillCancel;
	
	public UILabel timeCount;
	
	[System.Serializable]
	public class UserSlotOption
	{
		public UIWidget widget;		
		public UIButton inviteBtn;
		public UIButton banBtn;
		public UIButton addFriendBtn;
	}
	public UserSlotOption userSlotOption;        
	
	public UIWidget modeButtons;
	
	[System.Serializable]
	public class ActiveSkillShop
	{		
		public UIWidget widget;
		public UIInterfaceSkillButton btn1;
		public UIInterfaceSkillButton btn2;
		public UIInterfaceSkillButton btn3;
	}
	public ActiveSkillShop shop;
	
	public UIInterfaceFactoryPlayerInvite invite;
	public UIInterfaceFactoryInviteRoom inviteRoom;
	
	[System.Serializable]
	public class SlotInfo
	{
		public Defined.SlotState state;		
		public UIInterfaceRoomMember member;
	}
	/// <summary>
	/// One entry per player slot, pairing the slot state with the member widget that shows it.
	/// </summary>
	public SlotInfo[] playerSlots;
	
	public  UIWidget aiRankWidget;
	public UILabel aiRank;
	public UIPopupList aiRankPopupList;
	public UIInterfaceFactoryQuickRepair quickRepair;
}
