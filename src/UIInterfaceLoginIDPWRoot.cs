using UnityEngine;

/// <summary>
/// User interface login ID/PW root.
/// </summary>
public class UIInterfaceLoginIDPWRoot : MonoBehaviour 
{
	public UIButton btnLogin;

}
