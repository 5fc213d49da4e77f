using UnityEngine;

/// <summary>
/// User interface skill.
/// </summary>
public class UIInterfaceSkill : MonoBehaviour
{
	public UISprite icon;
	public UISprite fillCount;
	public UISprite[] activeCount;
}
