/*
 * Holds the in-game HUD references: player HP, timer, point readouts, per-player point notices,
 * and a reward panel with one label per currency or metal.
 */
using UnityEngine;

/// <summary>
/// User interface main state.
/// </summary>
public class UIInterfaceMainState : MonoBehaviour
{
	[System.Serializable] public class Reward
	{
		public UIWidget widget;
		public UILabel gold;
		public UILabel copper;
		public UILabel iron;
		public UILabel aluminium;
		public UILabel titanium;
	}
	
	public UIInterfaceHp playerHp;
	public UILabel timer;
	public UILabel playerPoint;
	public UIInterfacePointNotice[] points;
	public Reward reward;
	
	/// <summary>
	/// Writes rate straight into the HP slider, which NGUI treats as a 0 to 1 fraction.
	/// </summary>
	public void UpdatePlayerGauge(float rate)
	{
		playerHp.gauge.value = rate;
	}
}
