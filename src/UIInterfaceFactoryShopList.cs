/*
 * Grid of shop item buttons; Reposition lays it out again and restarts the SpringPanel movement.
 */
using UnityEngine;

public class UIInterfaceFactoryShopList : MonoBehaviour 
{
	public UIGrid grid;
	public UIInterfaceShopItemButton sample;
    public SpringPanel spring;
    
    public void Reposition()
    {
    	grid.Reposition();
    	spring.enabled = true;
    }
}
