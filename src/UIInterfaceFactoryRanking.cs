/*
 * Groups the ranking slot rows with the widget that shows the player's own ranking.
 */
using UnityEngine;

public class UIInterfaceFactoryRanking : MonoBehaviour {

	public UIInterfaceFactoryRankingSlotItem[] items;
	public UIInterfaceFactoryMyRanking me;
}
