using UnityEngine;

/// <summary>
/// User interface room skill.
/// </summary>
public class UIInterfaceRoomSkill : MonoBehaviour 
{
	public UIInterfaceRoomSkillButton[] skillBtn;
}
