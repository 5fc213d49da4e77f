using UnityEngine;

/// <summary>
/// User interface point notice.
/// </summary>
public class UIInterfacePointNotice : MonoBehaviour
{
	public UIWidget widget;
	public UISprite sprite;
	public UILabel point;
	public UILabel name;
	public UILabel rank;
}
