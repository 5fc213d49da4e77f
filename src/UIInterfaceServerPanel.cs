using UnityEngine;

/// <summary>
/// User interface server panel.
/// </summary>
public class UIInterfaceServerPanel : MonoBehaviour 
{
	public UIButton[] buttons;
}
