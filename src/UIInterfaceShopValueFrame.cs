using UnityEngine;

/// <summary>
/// User interface shop value frame.
/// </summary>
public class UIInterfaceShopValueFrame : MonoBehaviour 
{
	public UITexture icon;
	public UILabel value;
}
