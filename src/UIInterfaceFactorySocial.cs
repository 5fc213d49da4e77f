/*
 * Switches the social window between the ranking, friends and mailbox tabs. OnTabValueChange
 * checks the tabs in a fixed order, shows only the chosen panel and highlights its label. It then
 * asks the server for that tab's data.
 */
using UnityEngine;

public class UIInterfaceFactorySocial : MonoBehaviour 
{
	#region Public 
	public UIInterfaceFactoryRanking ranking;
	public UIInterfaceFactoryMailBox mailbox;	
	public UIInterfaceFactoryFriends friends;	
    public UIToggle[] menuTabs;
    public UILabel[] textMenus;
	public UIAtlas atlasMiniCharacter;
	#endregion
	
	#region Private 
	/// <summary>
	/// These index both menuTabs and textMenus, so each array needs at least three entries.
	/// </summary>
	private const int RANKING = 0;
	private const int FRIENDS = 1;
	private const int MAILBOX = 2;
	#endregion
	
	public void OnTabValueChange() 
    {	
		// The first tab whose toggle is on wins. If none is on, nothing changes.
		if (menuTabs[RANKING] != null && menuTabs[RANKING].value)			        
        {
            SetSelected(RANKING);
            if (NGUITools.GetActive(ranking.gameObject) == false)
			{
				NGUITools.SetActive(ranking.gameObject, true);
				NGUITools.SetActive(mailbox.gameObject, false);
				NGUITools.SetActive(friends.gameObject, false);		
			}
			
			FactoryUICommand.instance.OnPage(0);				
        }
        else if (menuTabs[FRIENDS] != null && menuTabs[FRIENDS].value)
        {			
            SetSelected(FRIENDS); 
            if (NGUITools.GetActive(friends.gameObject) == false)
			{
				NGUITools.SetActive(friends.gameObject, true);
				NGUITools.SetActive(ranking.gameObject, false);
				NGUITools.SetActive(mailbox.gameObject, false);
			}
			
			friends.RefreshPage();	
			// The page is refreshed from current data before RequestRanking(-2) is sent.
			Server.instance.RequestRanking(-2);
        }
        else if (menuTabs[MAILBOX] != null && menuTabs[MAILBOX].value)
        {			
            SetSelected(MAILBOX);
            if (NGUITools.GetActive(mailbox.gameObject) == false)
			{
				NGUITools.SetActive(mailbox.gameObject, true);
				NGUITools.SetActive(ranking.gameObject, false);	
				NGUITools.SetActive(friends.gameObject, false);
			}			
			
			// Old mails are cleared before page 0 is requested, so stale entries do not stay on
			// screen during the request.
			mailbox.DeleteAll();
			Server.instance.RequestUserMail(0);						
        }
	}
	
	private void SetSelected(int index)
	{
		// Unselected tab labels are gray, with 0.51 in each channel.
		Color grayColor = new Color(0.51f, 0.51f, 0.51f);
		for (int i = 0; i < 3; ++i)
		{
			if (i == index)
			{
				textMenus[i].color = Color.white;
			}
			else
			{
				textMenus[i].color = grayColor;
			}
		}
	}
}
