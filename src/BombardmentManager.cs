/*
 * Runs one artillery strike. On start it draws a flat ground marker scaled to the blast radius and
 * picks its prefab by whether the strike's team matches the local player's; it also plays the
 * falling sound stretched to the delay. While the game runs it counts up to the delay, spinning
 * the marker more slowly as impact nears. At impact it sends OnBombardment to every body in the
 * radius, spawns the blast effect and sound, and destroys itself. While the game is not running
 * the timer stops and the sound pauses.
 */
using UnityEngine;

//! 강화 포격
public class BombardmentManager : MonoBehaviour 
{
	//! 구역표시 프리팹
	public GameObject playerMarkPrefab;
	public GameObject enemyMarkPrefab;
	//! 구역표시
	private Transform mark;
	//! 정보참조
	private BombardmentInfo info;
	//! 낙하시간
	private float delayTime;
	
	private void Start()
	{
		info = GetComponent<BombardmentInfo>();
		if (!info)
		{
			Debug.LogError(name + " : BombardmentInfo is null");
		}
		
		//! 값 초기화
		delayTime = 0;
		
		//! 구역표시 생성
		ObjectState player = Player.instance.state;
		GameObject markPrefab = (player.alliance == info.alliance) ? playerMarkPrefab : enemyMarkPrefab;
		GameObject markObject = Instantiate(markPrefab) as GameObject;
		markObject.transform.parent = transform;
		markObject.transform.localPosition = Vector3.zero;
		markObject.transform.localRotation = Quaternion.identity;
		markObject.transform.localScale = new Vector3(info.radius, 0, info.radius);
		mark = markObject.transform;
		
		//! 낙하사운드 처리
		if (info.dropSound)
		{
			audio.clip = info.dropSound;
			// Pitch scales playback so the clip ends at impact: a 2 s clip with a 4 s delay plays
			// at pitch 0.5.
			audio.pitch = info.dropSound.length / info.delay;
			//! 즉시 출력
			audio.Play();
		}
	}
	
	// Update is called once per frame
	private void Update () 
	{
		if (GameMode.instance.isRun)
		{
			delayTime += Time.smoothDeltaTime;
			if (delayTime >= info.delay)
			{
				// 범위 내에 존재하는 모든 객체 검색
				Collider[] hits = Physics.OverlapSphere(transform.position, info.radius, Shared.activeMask);
				foreach (Collider hit in hits)
				{
					// Only colliders tagged as body count, and the ObjectState sits on the
					// collider's parent.
					if (hit.tag == Shared.body)
					{
						GameObject target = hit.transform.parent.gameObject;
						ObjectState state = target.GetComponent<ObjectState>();
						state.SendMessage("OnBombardment", info);
					}
				}
				
				//! 자탄 (폭발) 효과
                if (info.bombParticle)
                {
                    DummyObject.instance.Spawn(info.bombParticle, transform.position, transform.rotation);
                }
				//! 폭발 소리
				if (info.explosionSound && SaveData.instance.info.option.isPlayMusic)
				{
					AudioSource.PlayClipAtPoint(info.explosionSound, transform.position, SaveData.instance.info.option.soundVolume);
				}
				
				//! 자파 효과 삭제는 모두 파티클이 종료된 이후에 삭제
				Destroy(gameObject);
			}
			else
			{
				// factor falls from 1 to 0 over the delay, so the spin per frame drops from 10
				// degrees to 0. Halfway through it is 0.25 * 10 = 2.5 degrees.
				float factor = 1.0f - Mathf.Clamp01(delayTime / info.delay);
				
				//! 표시 업데이트
				if (mark != null)
					mark.Rotate(0, factor * factor * 10, 0, Space.World);
				
				if (!audio.isPlaying)
					audio.Play();
			}
		}
		else
		{
			if (audio.isPlaying)
				audio.Pause();
		}
	}
}
