using UnityEngine;

/// <summary>
/// User interface intro notice.
/// </summary>
public class UIInterfaceIntroNotice : MonoBehaviour 
{
	public UILabel buildInformationLabel;
	public UILabel serverAddressLabel;
}
