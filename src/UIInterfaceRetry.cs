/*
 * Runs a countdown on the retry button. SetTimer enables the button and starts counting to the
 * given number of seconds. Update shows the whole seconds left, and at the end it disables the
 * button and shows dashes.
 */
using UnityEngine;

/// <summary>
/// User interface retry.
/// </summary>
public class UIInterfaceRetry : MonoBehaviour
{
	[System.Serializable] public class RetryBtn
	{
		public UIButton btn;
		public UILabel gemValue;
		public UILabel timer;
	}
	
	public RetryBtn retry;
	
	float elapsed = 0f;
	float tEnd;
	
	bool isOn = false;
	
	void Update()
	{
		if(isOn)
		{
			elapsed += Time.smoothDeltaTime;
			
			if(elapsed >= tEnd)
			{
				retry.btn.isEnabled = false;
				isOn = false;
				retry.timer.text = "---";
			}
			else
			{
				// Truncates toward zero. With tEnd 10 and elapsed 3.4, the label shows 6.
				retry.timer.text = ((int)(tEnd - elapsed)).ToString();
			}
		}
	}
	
	public void SetTimer(float time)
	{
		isOn = true;
		// Calling SetTimer again restarts the countdown from zero.
		retry.btn.isEnabled = true;
		elapsed = 0f;
		tEnd = time;
	}
}
