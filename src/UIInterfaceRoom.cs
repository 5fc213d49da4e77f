using UnityEngine;

/// <summary>
/// User interface room.
/// </summary>
public class UIInterfaceRoom : MonoBehaviour 
{
	public UILabel titleMap;
	public UILabel titleName;
}
