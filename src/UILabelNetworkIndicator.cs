using UnityEngine;

/// <summary>
/// User interface label network indicator.
/// </summary>
public class UILabelNetworkIndicator : MonoBehaviour 
{
	public UILabel ukProc;
	public UILabel ukObject;
	public UILabel rsProc;
}
