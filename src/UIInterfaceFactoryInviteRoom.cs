/*
 * Keeps a pool of row buttons in step with ServerData.instance.inviteRooms and turns a tap on a
 * row back into its entry. UpdateList grows the pool as needed, never destroys rows, hides the
 * extra ones and names each row by its index. SelectRoom parses that name to index infos, so infos
 * must still line up with the rows on screen when a row is tapped.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIInterfaceFactoryInviteRoom : MonoBehaviour {

	[System.Serializable]
	public class InviteRoomList
	{
		public UIGrid grid;
		public UIInterfaceImageButton sample;
		public SpringPanel spring;
		public List<Defined.InviteInfo> infos = new List<Defined.InviteInfo>();

		List<UIInterfaceImageButton> items = new List<UIInterfaceImageButton>();

		// One row a room the user is invited to, named by its index, showing the inviter.
		public void UpdateList()
		{
			infos = ServerData.instance.inviteRooms;
			// Rows are only ever added: with 5 rows and 3 invites, no row is made and rows "03"
			// and "04" are hidden by the loop below.
			while (items.Count < infos.Count)
			{
				UIInterfaceImageButton item = Object.Instantiate(sample) as UIInterfaceImageButton;
				// Rows are named "00", "01" and so on, and SelectRoom parses this name back into
				// the index.
				item.gameObject.name = items.Count.ToString("D2");
				item.transform.parent = grid.transform;
				item.transform.localPosition = Vector3.zero;
				item.transform.localRotation = Quaternion.identity;
				item.transform.localScale = Vector3.one;
				items.Add(item);
			}
			for (int i = 0; i < items.Count; i++)
			{
				NGUITools.SetActive(items[i].gameObject, i < infos.Count);
				if (i < infos.Count)
				{
					items[i].label.text = infos[i].inviter;
				}
			}
			grid.Reposition();
			spring.enabled = true;
		}
	}
	public InviteRoomList list;

	// A tap on a row.
	public void SelectRoom()
	{
		// UIButton.current is the row being clicked, so a name of "03" gives index 3; a name that
		// is not a number throws FormatException.
		int index = int.Parse(UIButton.current.name);
		FactoryUICommand.instance.SelectInviteRoom(list.infos[index]);
	}
}
