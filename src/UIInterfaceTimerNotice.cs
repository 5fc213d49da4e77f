using UnityEngine;

/// <summary>
/// User interface timer notice.
/// </summary>
public class UIInterfaceTimerNotice : MonoBehaviour 
{
	public UILabel message;
}
