using UnityEngine;

/// <summary>
/// User interface login buttons.
/// </summary>
public class UIInterfaceLoginButtons : MonoBehaviour 
{
	public UIButton memberRegister;
}
