/*
 * Holds references to two labels for a point display and has no logic.
 */
using UnityEngine;

public class UIInterfaceFactoryPoint : MonoBehaviour {

	public UILabel label;
	public UILabel label2;	       
}
