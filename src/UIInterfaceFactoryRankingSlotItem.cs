/*
 * Fills one ranking or friend row and handles its add, remove and gift buttons. The visible
 * argument of Set picks the button layout: 0 hides them all, 1 offers adding a friend, and 2
 * offers removal plus a gift button whose label can show a countdown. The add and remove handlers
 * ask for confirmation through AlertYesNo before calling Server. OnGiftFriend writes the send time
 * into the cached FriendInfo.
 */
using UnityEngine;

public class UIInterfaceFactoryRankingSlotItem : MonoBehaviour {

	public UILabel rank;
	public UILabel name;
	public UILabel score;
	public UISprite picture;
	public UIButton addFriend;
	public UIButton delFriend;
	public UIButton visit;
	public UIButton giftFriend;
	public UILabel giftFriendLabel;
    public UISprite offImage;
	
	/// <summary>
	/// A rank of 0 gives an empty rank label. A null spriteName leaves the picture as it was.
	/// </summary>
	public void Set(int rank, string name, int score, string spriteName, int visible, int buddyMode, Defined.ScoreRankingInfo info = null)
	{
		if (rank != 0)
		this.rank.text = rank.ToString();
		else 
			this.rank.text = string.Empty;
		
		if (score != 0)
		this.score.text = score.ToString();
		else
			this.score.text = string.Empty;
			
		this.name.text = name;				
		this.score.text = score.ToString();
		if (picture != null && spriteName != null)
		{
			if (!NGUITools.GetActive(picture))
			{
				NGUITools.SetActive(picture.gameObject, true);
			}
			picture.spriteName = spriteName;
		}
		
		if (visible == 0)
		{	
			NGUITools.SetActive(addFriend.gameObject, false);		
			NGUITools.SetActive(delFriend.gameObject, false); 
			NGUITools.SetActive(visit.gameObject, false); 
			if (giftFriend)
			NGUITools.SetActive(giftFriend.gameObject, false);
		}
		else if (visible == 1)
		{NGUITools.SetActive(addFriend.gameObject, true);
			NGUITools.SetActive(visit.gameObject, false);
			NGUITools.SetActive(delFriend.gameObject, false);
			string myNickname = ServerData.instance.nickName;
			// Adding is disabled when buddyMode is 1, when the row is the player's own nickname,
			// or when the row has no name.
			if ( buddyMode == 1 || myNickname == name || name == string.Empty)
			{
				addFriend.isEnabled = false;
			}
			else
			{
				addFriend.isEnabled = true;
			}
			
			if (giftFriend)
			{
				NGUITools.SetActive(giftFriend.gameObject, false);	
			}
		}
		else if (visible == 2)
		{
			NGUITools.SetActive(delFriend.gameObject, true);
			NGUITools.SetActive(visit.gameObject, false); 
			NGUITools.SetActive(addFriend.gameObject, false); 
			
			Defined.FriendInfo fInfo = ServerData.instance.GetFriendInfo(name);
			if (fInfo != null)
			{		
				NGUITools.SetActive(giftFriend.gameObject, true);
				bool canGift = false;
				// A year of 0 or less means no gift has been recorded, so a gift can be sent at
				// once.
				if (fInfo.lastGiftTime.year > 0)
				{
					System.DateTime last = new System.DateTime(fInfo.lastGiftTime.year, fInfo.lastGiftTime.month, fInfo.lastGiftTime.day, fInfo.lastGiftTime.hour, fInfo.lastGiftTime.min, fInfo.lastGiftTime.sec);
					
					System.TimeSpan diff = System.DateTime.Now - last;
					// A gift opens up again only after a full day has passed since the last one.
					canGift = diff.Days >= 1;
					if (canGift)
					{
						giftFriendLabel.text = StringTable.instance.GetString("giftFriend");
					}
					else
					{
						// Shows hours:minutes left until a day has passed. Example: 5 h 20 min
						// after a gift gives 18:40. At exactly 5 h 0 min this would give 18:60, so
						// the next line replaces it with 19:00.
						giftFriendLabel.text = (23 - diff.Hours).ToString("D2") + ":" + ((60 - diff.Minutes % 60)).ToString("D2");
						if (diff.Minutes == 0)
							giftFriendLabel.text = (24 - diff.Hours).ToString("D2") + ":00";
					}	
				}
				else
				{
					giftFriendLabel.text = StringTable.instance.GetString("giftFriend");
					canGift = true;
				}
				
				giftFriend.isEnabled = canGift;
                
				// offImage marks a friend who is not online, using isOn from the optional ranking
				// info.
				if (info != null && offImage != null)
                {
                    NGUITools.SetActive(offImage.gameObject, !info.isOn);
                }
                else if(offImage != null)
                {
                    NGUITools.SetActive(offImage.gameObject, false);
                }
			}
			else
			{
				NGUITools.SetActive(giftFriend.gameObject, false);
			}
		}
	}							
	
	public void OnAddFriend()
	{
		string text = string.Format(StringTable.instance.GetString("yesnoAddFriend"), name.text);
		
		if (!AlertYesNo.IsActive())
		{
			// The request is sent only if the player confirms. If another yes/no dialog is already
			// open, the click does nothing.
			AlertYesNo.instance.Active(text, delegate()
			                           {  
										   AlertYesNo.instance.Inactive();
				Server.instance.RequestAddFriend(name.text, 0);				
				return;
				} );
		}   	  	  
	}	
	
	public void OnRemoveFriend()
	{
		string text = string.Format(StringTable.instance.GetString("yesnoDelFriend"), name.text);
		if (!AlertYesNo.IsActive())
		{
			AlertYesNo.instance.Active(text, delegate()
			                           {
										   AlertYesNo.instance.Inactive();
				Server.instance.RequestDelFriend(name.text);			
				// The friends page is refreshed right after the delete request call.
				FactoryUICommand.instance.ui.social.friends.RefreshPage();				
				return;
				} );
		}
	}	
	
	public void OnGiftFriend()
	{
		if (giftFriend.isEnabled)
		{
			Defined.FriendInfo info = ServerData.instance.GetFriendInfo(name.text);
			if (info != null)
			{
				Server.instance.ReqeustSendGiftToFriend(info.FID, 1, 100);				
				// Stores the local send time in the cached FriendInfo so later calls to Set show a
				// countdown instead of the gift text.
				System.DateTime now = System.DateTime.Now;
				info.lastGiftTime.year = now.Year;
				info.lastGiftTime.month = now.Month;
				info.lastGiftTime.day = now.Day;
				info.lastGiftTime.hour = now.Hour;
				info.lastGiftTime.min = now.Minute;
				giftFriendLabel.text = "23:59";
				giftFriend.isEnabled = false;
			}
		}
	}	
}
