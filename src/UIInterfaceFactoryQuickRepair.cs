/*
 * Holds the price label, progress slider and percent label of the quick-repair widget.
 */
using UnityEngine;

public class UIInterfaceFactoryQuickRepair : MonoBehaviour {
	
	public UILabel price;
	public UISlider bar;
	public UILabel persent;
}
