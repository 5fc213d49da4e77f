/*
 * Shows mailbox entries as rows cloned from a sample under a grid, keeping the rows in a list and
 * the row count in countPage. SetMailbox clears every row with DeleteAll, then makes one row per
 * mail through AddItem and fills its texts. OnRemove drops a single row. Every change calls
 * Reposition, which re-lays the grid and re-enables the spring panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIInterfaceFactoryMailBox : MonoBehaviour {

	public UIGrid grid;
	public UIInterfaceFactorySocialMailItem sample;
	public SpringPanel spring;
	public UILabel countPage;

	List<UIInterfaceFactorySocialMailItem> items = new List<UIInterfaceFactorySocialMailItem>();

	// One row for a mail of UpdateMailbox; the caller writes its texts with SetValueItem.
	public UIInterfaceFactorySocialMailItem AddItem(Defined.MailboxInfo info)
	{
		UIInterfaceFactorySocialMailItem item = Instantiate(sample) as UIInterfaceFactorySocialMailItem;
		// The clone is activated whatever state the sample itself is in.
		NGUITools.SetActive(item.gameObject, true);
		// The index is the list position at creation and is not renumbered when OnRemove takes out
		// an earlier row.
		item.index = items.Count;
		// Rows are named "00", "01" and so on from that index.
		item.gameObject.name = item.index.ToString("D2");
		item.transform.parent = grid.transform;
		item.transform.localPosition = Vector3.zero;
		item.transform.localRotation = Quaternion.identity;
		item.transform.localScale = Vector3.one;
		item.mailInfo = info;
		items.Add(item);
		Reposition();
		ShowCountPage();
		return item;
	}

	// The mails of UpdateMailbox, one row each.
	public void SetMailbox(Defined.MailboxData data)
	{
		DeleteAll();
		foreach (Defined.MailboxInfo info in data.data)
		{
			// msgType 3 gets the "yesnoAddFriend" text formatted with the sender's nick; every
			// other type gets the "giftFriend" text with no formatting.
			string msg = info.msgType == 3 ? string.Format(StringTable.instance.GetString("yesnoAddFriend"), info.fromNick) : StringTable.instance.GetString("giftFriend");
			// Month and day are padded to two digits, so 3 becomes "03"; a null recvTime gives an
			// empty date.
			string date = info.recvTime != null ? info.recvTime.year + "-" + info.recvTime.month.ToString("D2") + "-" + info.recvTime.day.ToString("D2") : string.Empty;
			// The gift value is cast to Defined.DailyReward, and the enum name from its fourth
			// character on picks the coin image; msgType 3 shows none.
			string coin = info.msgType == 3 ? string.Empty : Shared.GetCoinImage(((Defined.DailyReward)info.gift).ToString().Substring(3));
			AddItem(info).SetValueItem(info.fromNick, msg, date, info.value.ToString(), coin);
		}
	}

	public void OnRemove(GameObject go)
	{
		// The row is matched by its GameObject; a go that is not in the list leaves the list as it
		// was but is still destroyed below.
		items.RemoveAll(i => i.gameObject == go);
		// Destroy only takes effect at the end of the frame, so unparenting first keeps the row
		// out of the Reposition below.
		go.transform.parent = null;
		Destroy(go);
		Reposition();
	}

	public void ShowCountPage()
	{
		countPage.text = items.Count.ToString();
	}

	public void DeleteAll()
	{
		foreach (UIInterfaceFactorySocialMailItem item in items)
		{
			// Unparented for the same reason as in OnRemove: the destroyed rows would otherwise
			// still sit under the grid when Reposition runs below.
			item.transform.parent = null;
			Destroy(item.gameObject);
		}
		items.Clear();
		Reposition();
		ShowCountPage();
	}

	void Reposition()
	{
		grid.Reposition();
		spring.enabled = true;
	}
}
