/*
 * Builds a scrolling grid of invite rows from ServerData's friend list, two friends per row. Rows
 * are cloned from sample, parented under the grid and kept in items. When fewer rows are needed
 * they are hidden and reused, not destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIInterfaceFactoryPlayerInviteList : MonoBehaviour 
{
    public UIGrid grid;
    public UIInterfaceFactoryPlayerInviteItem sample;
    public SpringPanel spring;
    public UILabel noConnect;
    
    /// <summary>
    /// The private setter ignores its value, so the count always comes from items.
    /// </summary>
    public int itemCount
    { 
    	get
    	{
    		return items.Count;
    	}
    	private set
    	{
    		
    	}
    }
    
    List<UIInterfaceFactoryPlayerInviteItem> items = new List<UIInterfaceFactoryPlayerInviteItem>();
    
    public void Reposition()
    {
    	grid.Reposition();
    	if (spring)
    	{
    		spring.enabled = true;
    	}
    }
    
    void Start()
    {    	
    	// Creates ten hidden rows up front; SetActiveItemCount clones more only when a list needs
    	// more than ten.
    	MakeListItem(10);
    }
    
    void SetActiveItemCount(int count)
    {
    	if (count > items.Count)
    	{
    		MakeListItem(count - items.Count);
    	}
    	
    	for (int i = 0; i < items.Count; i++)
    	{
    		NGUITools.SetActive(items[i].gameObject, i < count);
    	}
    }
    
    void MakeListItem(int count)
    {
    	for (int i = 0; i < count; i++)
    	{
    		UIInterfaceFactoryPlayerInviteItem item = Instantiate(sample) as UIInterfaceFactoryPlayerInviteItem;
    		NGUITools.SetActive(item.gameObject, false);
    		item.transform.parent = grid.transform;            
    		item.transform.localPosition = Vector3.zero;
    		item.transform.localRotation = Quaternion.identity;
    		item.transform.localScale = Vector3.one;            
    		items.Add(item);
    	}
    	Reposition();
    }
    
    public void UpdateList()
    { 
    	List<Defined.FriendInfo> friends = ServerData.instance.friends;
    	List<Defined.FriendInfo> list = new List<Defined.FriendInfo>();
    	int personCount = 0;
    	for (int i = 0; i < friends.Count; i++)
    	{
    		if (friends[i].isConnect && friends[i].relation == 1)
    		{
    			list.Add(friends[i]);
    			personCount++;
    		}
    	}
    	
    	// Rounds up. For example, 5 friends give 5/2 + 5%2 = 2 + 1 = 3 rows, and the last row has
    	// an empty right slot.
    	int row = personCount / 2 + personCount % 2;
    	
    	SetActiveItemCount(row);
    	
    	for (int i = 0; i < row; i++)
    	{
    		UIInterfaceFactoryPlayerInviteItem item = items[i];
    		NGUITools.SetActive(item.gameObject, true);
    		
    		// left always exists because i*2 is below personCount for every row. right is null
    		// when the last friend is on their own.
    		Defined.FriendInfo left = list[i * 2];
    		Defined.FriendInfo right = null;
    		if (i * 2 + 1 < list.Count)
    		{
    			right = list[i * 2 + 1];
    		}
    		
    		item.SetData(left, right);
    	}
    	Reposition();
    	
    	NGUITools.SetActive(noConnect.gameObject, personCount == 0);
    }
}
