using UnityEngine;

/// <summary>
/// User interface skill button.
/// </summary>
public class UIInterfaceSkillButton : MonoBehaviour
{
	public UISprite image;
	public UILabel name;
	public UILabel price;
	public UILabel sp;
	public UILabel desc;
}
