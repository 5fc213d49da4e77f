/*
 * Holds the inspector-linked panel and friend list of the player-invite window.
 */
using UnityEngine;

public class UIInterfaceFactoryPlayerInvite : MonoBehaviour {

	public UIPanel panel;
	public UIInterfaceFactoryPlayerInviteList list;
}
