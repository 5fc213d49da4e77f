/*
 * Shows one mailbox entry and acts on it when selected. mailInfo.msgType picks the action: 0 does
 * nothing, while 1 and 2 send RequestSelectMailItem and remove the entry. 3 asks whether to accept
 * the sender as a friend. After any type, the mail list is requested again.
 */
using UnityEngine;

public class UIInterfaceFactorySocialMailItem : MonoBehaviour
{
	public int index;
	
	public UILabel type;
	public UILabel typeLimited;
	public UILabel time;
	public UILabel message;
	public UISprite attachItem;
	public UILabel value;
	public Defined.MailboxInfo mailInfo;	
	
	#region Methods
	public void SetValueItem(string type, string msg, string limitTime, string value, string spriteName)
	{
		this.type.text = type;
		this.time.text = limitTime;
		this.message.text = msg;
		this.attachItem.spriteName = spriteName;
		this.value.text = value;
	}
	
	public void OnBtnSelectMailItem()
	{	
		UIInterfaceFactoryMailBox mailbox = FactoryUICommand.instance.ui.social.mailbox;		
		// The nickname is read before the switch so the confirmation callback can use it later.
		string nickname = mailInfo.fromNick;
		switch (mailInfo.msgType)
		{
			case 0:
			break;
		case 1:
			Server.instance.RequestSelectMailItem(mailInfo.MID);
			mailbox.OnRemove(this.gameObject);						
			mailbox.ShowCountPage();
			break;
		case 2:
			Server.instance.RequestSelectMailItem(mailInfo.MID);
			mailbox.OnRemove(this.gameObject);			
			mailbox.ShowCountPage();
			break;
		case 3:			
				bool isSelectYes = false;
			string text = string.Format(StringTable.instance.GetString("yesnoAddFriend"), mailInfo.fromNick);
				if (!AlertYesNo.IsActive())
				{
				AlertYesNo.instance.Active(text, delegate()
				                           {
				Server.instance.RequestAddFriend(nickname, 1);
				isSelectYes = true;
						AlertYesNo.instance.Inactive();
					return;
					} );
				if (!isSelectYes)
			{
				Server.instance.RequestSelectMailItem(mailInfo.MID); 			
			}
		}
		// For type 3 the entry is removed whether or not the dialog was shown.
		mailbox.OnRemove(this.gameObject);
		mailbox.ShowCountPage();
			break;
		}
		
		// This runs for every message type, including 0 and unknown types.
		Server.instance.RequestUserMail(1);
	}
	#endregion
}
