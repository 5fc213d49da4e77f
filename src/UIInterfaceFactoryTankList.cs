/*
 * Tank item grid; Reposition lays it out again and restarts the SpringPanel movement.
 */
using UnityEngine;

public class UIInterfaceFactoryTankList : MonoBehaviour {

	public UIGrid grid;
	public UIInterfaceFactoryTankListItem sample;
    public SpringPanel spring;
    
    public void Reposition()
    {
    	grid.Reposition();
    	spring.enabled = true;
    }
}
