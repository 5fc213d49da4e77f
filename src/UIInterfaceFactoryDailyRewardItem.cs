/*
 * Holds one daily reward cell's frame, stars, reward sprite and its name, count and date labels.
 */
using UnityEngine;

public class UIInterfaceFactoryDailyRewardItem : MonoBehaviour {

	public UISprite frame;
	public UISprite star;
	public UISprite star2;
	public UISprite rewardSprite;
	public UILabel rewardName;
	public UILabel rewardCount;
	public UILabel date;
}
