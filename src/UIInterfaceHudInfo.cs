using UnityEngine;

/// <summary>
/// User interface hud info.
/// </summary>
public class UIInterfaceHudInfo : MonoBehaviour
{
	public UISprite teamFlag;
	public UIFollowTarget ft;
}
