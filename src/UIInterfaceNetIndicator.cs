/*
 * Holds the background and looping sprites of a network indicator.
 */
using UnityEngine;

public class UIInterfaceNetIndicator : MonoBehaviour 
{
	public UISprite bg;
	public UISprite loop;
}
