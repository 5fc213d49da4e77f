/*
 * One tank entry in the factory list. Selected and Unselected play Shared.UITween modes 1 and 2,
 * and set the button's normal sprite to its pressed or hover sprite to mark the selection.
 */
using UnityEngine;

public class UIInterfaceFactoryTankListItem : MonoBehaviour {

	public UIButton item;
	public UILabel tankName;
	public UILabel oilCount;
    public UISprite flag;
    public UISprite rank;
    public UISprite locked;
    
    public void Selected()
    {
        Shared.UITween(item.gameObject, 1);     
        item.normalSprite = item.pressedSprite;
    } 
    
    public void Unselected()
    {
        Shared.UITween(item.gameObject, 2);  
        item.normalSprite = item.hoverSprite;
    }
}
