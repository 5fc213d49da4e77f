/*
 * Holds a scrollable list and a sort button. The list has a grid, a row sample and a SpringPanel,
 * and its Reposition lays the grid out again and then re-enables the spring.
 */
using UnityEngine;

public class UIInterfaceFactoryAchieveState : MonoBehaviour {

	[System.Serializable]
	public class AchieveList
	{
		public UIGrid grid;
		public UIInterfaceFactoryAchieveListItem sample;
		public SpringPanel spring;

		public void Reposition()
		{
			grid.Reposition();
			spring.enabled = true;
		}
	}
	public AchieveList list;

	public UIInterfaceImageButton sortButton;
}
