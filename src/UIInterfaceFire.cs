using UnityEngine;

/// <summary>
/// User interface fire.
/// </summary>
public class UIInterfaceFire : MonoBehaviour
{
	public UISprite fillCount;
}
