using UnityEngine;

/// <summary>
/// User interface room map panel.
/// </summary>
public class UIInterfaceRoomMapPanel : MonoBehaviour 
{
	public UIButton[] btns;
	public UISprite image;
	public UILabel name;
}
