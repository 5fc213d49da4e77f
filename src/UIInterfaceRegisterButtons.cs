using UnityEngine;

/// <summary>
/// User interface register buttons.
/// </summary>
public class UIInterfaceRegisterButtons : MonoBehaviour 
{
	public UIButton loginID;
}
