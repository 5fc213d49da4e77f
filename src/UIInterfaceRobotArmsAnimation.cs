using UnityEngine;

/// <summary>
/// User interface robot arms animation.
/// </summary>
public class UIInterfaceRobotArmsAnimation : MonoBehaviour 
{
	public RobotArm[] arms;
	
	bool isPlaying = false;
	
	int currentFactoryTankCmd = 0;
	
	/// <summary>
	/// Play the arms for the specified tank command.
	/// </summary>
	/// <param name='tankCmd'>
	/// Tank command.
	/// </param>
	public void Play(int tankCmd)
	{
		currentFactoryTankCmd = tankCmd;
		
		foreach(RobotArm arm in arms)
		{
			arm.Play();
		}
	}
	
	public void Stop()
	{
		
	}
	/// <summary>
	/// Raises the arms animation start event.
	/// </summary>
	public void OnAnimationStart()
	{
		this.isPlaying = true;
	}

	/// <summary>
	/// Raises the arms animation end event.
	/// </summary>
	public void OnAnimationEnd()
	{
		if (this.isPlaying == true)
		{
			this.isPlaying = false;
			
			switch(currentFactoryTankCmd)
			{
				case 2: // 강화
					FactoryUICommand.instance.CompleateTankReinforceEffect();
					break;
				case 3: // 수리
					FactoryUICommand.instance.CompleateTankRepairAnimation();
					break;
			}
		}
	}
}
