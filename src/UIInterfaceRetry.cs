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
	
	float tStart = 0f;
	float tEnd;
	
	bool isOn = false;
	
	void Update()
	{
		if(isOn)
		{
			tStart += Time.smoothDeltaTime;
			
			if(tStart >= tEnd)
			{
				retry.btn.isEnabled = false;
				isOn = false;
				retry.timer.text = "---";
			}
			else
			{
				retry.timer.text = ((int)(tEnd - tStart)).ToString();
			}
		}
	}
	
	public void SetTimer(float time)
	{
		isOn = true;
		retry.btn.isEnabled = true;
		tStart = 0f;
		tEnd = time;
	}
}
