using UnityEngine;

/// <summary>
/// User interface hp.
/// </summary>
public class UIInterfaceHp : MonoBehaviour 
{
	public UISlider gauge;
	public UISprite bar;
}
