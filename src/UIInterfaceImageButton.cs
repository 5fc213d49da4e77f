using UnityEngine;

/// <summary>
/// User interface image button.
/// </summary>
[RequireComponent(typeof(UIButton))]
public class UIInterfaceImageButton : MonoBehaviour 
{
	[HideInInspector] public UIButton button;
	
	public UILabel label;
	
	void Awake()
	{
		button = GetComponent<UIButton>();
	}
}
