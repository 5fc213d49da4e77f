/*
 * Holds inspector-assigned reinforce and destruction buttons plus a reinforce effect sprite for
 * one tank option panel.
 */
using UnityEngine;
public class UIInterfaceFactoryTankOption : MonoBehaviour 
{
	public UIButton reinforceButton;
	public UIButton destructionButton;
	public UISprite reinforceEffect;
}
