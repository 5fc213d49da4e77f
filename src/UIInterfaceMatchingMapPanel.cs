using UnityEngine;

/// <summary>
/// User interface matching map panel.
/// </summary>
public class UIInterfaceMatchingMapPanel : MonoBehaviour 
{
	public UIButton[] btns;
	public UILabel name;
	public UISprite image;
}
