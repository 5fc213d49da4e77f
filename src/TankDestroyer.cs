/*
 * Once the tank's ObjectState reports it dead, adds up smoothed frame time and, after deadTime
 * seconds, destroys both HUD objects and the tank itself.
 */
using UnityEngine;

// ==================================================
// class ＝ 戦車（敵，味方）の HP が 0 になりそうで
//            戦車が無くなった後に自身も消え去る
// ==================================================
public class TankDestroyer : MonoBehaviour
{
	ObjectState objectState;
	
	float	time;
	float	deadTime = 3.0f;	// 3秒経ったら消えます
	
	
	void Start ()
	{
		objectState = GetComponent<ObjectState>();
	}
	
	
	void Update ()
	{
		// HP が 0 になりそうな時
		if(objectState.isDead)
		{
			// Time only grows while the tank is dead, so the countdown starts from zero at death.
			time += Time.smoothDeltaTime;
			
			// 3秒経ったら消える
			if(time >= deadTime)
			{
				// 戦車が無くなった後に自身も消え去る
				TankDestroy();
			}
		}
	}
	
	void TankDestroy()
	{
		Destroy(objectState.hudInfo.gameObject);
		Destroy(objectState.hudDisplay.gameObject);
		Destroy(objectState.gameObject);
	}
}
