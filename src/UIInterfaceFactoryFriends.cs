using UnityEngine;

public class UIInterfaceFactoryFriends : MonoBehaviour {

	public UIInterfaceFactoryRankingSlotItem[] items;

	// Empties the page; the friends' rows come back from Server.RequestRanking(-2).
	public void RefreshPage()
	{
		for (int i = 0; i < items.Length; i++)
		{
			items[i].Set(0, string.Empty, 0, string.Empty, 0, 0);
		}
	}

	// The friends' rows of UpdateRankingFriends, with the delete and gift buttons.
	public void SetFriends(Defined.RankingData data)
	{
		RefreshPage();
		for (int i = 0; i < items.Length && i < data.infos.Count; i++)
		{
			Defined.ScoreRankingInfo info = data.infos[i];
			string sprite = info.typeCard != 0 ? Shared.GetRankingCharacter(info.typeCard, "1") : string.Empty;
			items[i].Set(info.rank, info.nickname, info.score, sprite, 2, 1, info);
		}
	}
}
