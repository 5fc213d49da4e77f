using UnityEngine;

/// <summary>
/// User interface room skill option.
/// </summary>
public class UIInterfaceRoomSkillOption : MonoBehaviour 
{
	public UILabel name;
	public UISprite image;
	public UISprite sp;
	public UILabel description;
	public UILabel labelButton;
	public UIButton button;
}
