/*
 * Holds the widgets of one list row; AchieveComplete turns on compleateLabel's object, and nothing
 * in this class turns it off again.
 */
using UnityEngine;

public class UIInterfaceFactoryAchieveListItem : MonoBehaviour {

	public GameObject item;
	public new UILabel name;
	public UILabel progressLabel;
	public UILabel compleateLabel;
	public UISprite rewardImage;
	public UILabel rewardValue;

	public void AchieveComplete()
	{
		NGUITools.SetActive(compleateLabel.gameObject, true);
	}
}
