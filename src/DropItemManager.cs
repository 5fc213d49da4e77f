/*
 * Controls a dropped pickup from spawn to collection. If SetInitPosition is sent before Start, the
 * item first glides to a ground point with its collider off; otherwise it starts idle at once.
 * While idle it expires after activeTime seconds, unless activeTime is 0 or less. When OnPickItem
 * arrives, the item either flies to the picker and hands itself over on arrival, or hands over at
 * once. In both cases it then destroys itself.
 */
using UnityEngine;

[RequireComponent(typeof(DropItemInfo))]
public class DropItemManager : MonoBehaviour 
{
	//! 추적 유무
	public bool followPicker = true;

	//! 추적 상태
	private enum State
	{
		INIT = 0,
		UPDATE,
		PICK,
	}

	//! 정보 참조
	private DropItemInfo info;
	//! 유지시간
	private float time;
	//! 추적상태
	private State state;
	//! 초기위치 갱신
	private bool isUpdateInitPostion;
	//! 초기위치 
	private Vector3 initPosition = Vector3.zero;
	//! 대상
	private Transform picker;

	//! 초기 위치 설정
	/* 초기 설정시에는 대상을 추적하지 않음 */
	private void SetInitPosition(Vector3 position)
	{
		isUpdateInitPostion = true;
		
		RaycastHit hit;
		// Casts down from 1 unit above the point. If no ground is hit, the given point is used as
		// is.
		if (Physics.Raycast(position + new Vector3(0, 1, 0), -Vector3.up, out hit, Mathf.Infinity, Shared.groundMask))
		{
			position = hit.point;
		}
		
		initPosition = position;
	}
	
	private void Start()
	{
		info = GetComponent<DropItemInfo>();
		state = isUpdateInitPostion ? State.INIT : State.UPDATE;

		collider.enabled = !isUpdateInitPostion;
		time = 0;
	}
	
	private void Update () 
	{
		if (GameMode.instance.isRun)
		{
			time += Time.smoothDeltaTime;
			switch (state)
			{
			case State.INIT:
				// Lerping by 5 times the frame time closes a fixed share of the gap each frame, so
				// the item slows as it nears the ground. The 0.05 distance test ends the glide.
				transform.position = Vector3.Lerp(transform.position, initPosition, 5f * Time.smoothDeltaTime);
				if (Vector3.Distance(transform.position, initPosition) < 0.05f)
				{
					// The lifetime count starts only once the item has landed.
					time = 0;
					state = State.UPDATE;
					
					collider.enabled = true;
				}
				break;
			case State.UPDATE:
				if (info.activeTime > 0 && time >= info.activeTime)
				{
					Destroy(gameObject);
				}
				break;
			case State.PICK:
				transform.position = Vector3.Lerp(transform.position, picker.position, 10f * Time.smoothDeltaTime);
				if (Vector3.Distance(transform.position, picker.position) < 0.5f)
				{
					ActivePicker();
				}
				break;
			default: break;
			}
		}
	}

	private void OnPickItem(GameObject picker)
	{
		this.picker = picker.transform;
		if (followPicker)
		{
			time = 0;
			state = State.PICK;
			
			// The collider is turned off so the item cannot be picked a second time while it flies
			// to the picker.
			collider.enabled = false;
		}
		else
		{
			ActivePicker();
		}
	}

	//! 대상에게 사용하도록 요구
	private void ActivePicker()
	{
		ObjectState state = picker.GetComponent<ObjectState>();
		if (state.isAlive)
		{
			// A dead picker gets nothing, but the item is still destroyed.
			picker.SendMessage("OnPickItem", info);
		}
		
		Destroy(gameObject);
		
		if (info.takeParticle)
		{
			DummyObject.instance.Spawn(info.takeParticle, transform.position, Quaternion.identity);
		}
		
		if (info.takeSound && SaveData.instance.info.option.isPlayMusic)
		{
			AudioSource.PlayClipAtPoint(info.takeSound, transform.position, SaveData.instance.info.option.soundVolume);
		}
	}
}
