/*
 * Holds the name, level, portrait and invite button of one invitable player entry.
 */
using UnityEngine;

public class UIInterfaceInviteCharacter : MonoBehaviour 
{
	public UILabel userName;
	public UILabel level;
	public UISprite characterImage;
	public UIButton inviteButton;
}
