/*
 * Shows a unit's HP bar and name, and routes each damage value to the floating-text display that
 * matches its hit direction.
 */
using UnityEngine;

/// <summary>
/// User interface hud display.
/// </summary>
public class UIInterfaceHudDisplay : MonoBehaviour 
{
	public UISlider hp;
	public UISprite hpBar;
	public UILabel userName;
	public HUDText damageFront;
	public HUDText damageSide;
	public HUDText damageBack;
	public HUDText damageRam;
	
	/// <summary>
	/// Adds the damage number as white text. A hit type with no case below adds no text at all.
	/// </summary>
	public void AddHudDamage (int damage, Defined.HitType hitType)
	{
		switch(hitType)
		{
			case Defined.HitType.FRONT:
				damageFront.Add(damage.ToString(), Color.white,1f);
				break;
			
			case Defined.HitType.SIDE:
				damageSide.Add(damage.ToString(), Color.white,1f);
				break;
			
			case Defined.HitType.BACK:
				damageBack.Add(damage.ToString(), Color.white,1f);
				break;
			
			// Tick damage has no display of its own and uses the front one.
			case Defined.HitType.TICK:
				damageFront.Add(damage.ToString(), Color.white,1f);
				break;
			
			case Defined.HitType.RAM:
				damageRam.Add(damage.ToString(), Color.white,1f);
				break;
		}
	}
}
