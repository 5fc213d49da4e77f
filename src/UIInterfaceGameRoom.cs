using UnityEngine;

/// <summary>
/// User interface game room.
/// </summary>
public class UIInterfaceGameRoom : MonoBehaviour 
{
	public UIInterfaceRoomMember[] members;
}
