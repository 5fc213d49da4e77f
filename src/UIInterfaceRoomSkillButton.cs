using UnityEngine;

/// <summary>
/// User interface room skill button.
/// </summary>
public class UIInterfaceRoomSkillButton : MonoBehaviour 
{
	public UILabel name;
	public UISprite image;
	public UILabel selectLabel;
	
	public void Selected()
	{
		NGUITools.SetActive(this.selectLabel.gameObject, false);
	}
	/// <summary>
	/// Unselecteds this instance.
	/// </summary>
	public void Unselected()
	{
		this.name.text = string.Empty;
		NGUITools.SetActive(this.image.gameObject, false);
		NGUITools.SetActive(this.selectLabel.gameObject, true);
	}
}
