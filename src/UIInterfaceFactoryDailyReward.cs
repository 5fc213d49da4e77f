/*
 * Holds the daily reward widgets: one item per cell, and a PremiumService block with its own
 * widget, a date label and a sprite list that starts empty and is filled from outside.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIInterfaceFactoryDailyReward : MonoBehaviour {

	public UIWidget widget;
	public UIInterfaceFactoryDailyRewardItem[] items;

	[System.Serializable]
	public class PremiumService
	{
		public UIWidget widget;
		public List<UISprite> items = new List<UISprite>();
		public UILabel date;
	}
	public PremiumService pService;
}
