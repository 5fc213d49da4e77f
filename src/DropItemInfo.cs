/*
 * Holds a pickup's type, lifetime, value, and take effect and sound. DropItemManager reads these.
 */
using UnityEngine;

public class DropItemInfo : MonoBehaviour 
{
	//! 아이템 종류
	public Defined.DropItemType type;
	//! 유지 시간
	public float activeTime;

	//! 획득 이펙트
	public GameObject takeParticle;
	//! 획득 소리
	public AudioClip takeSound;
	//! 아이템 값
	public int value;
	
	/// <summary>
	/// Private, so it is reachable only by message name.
	/// </summary>
	private void SetValue(int value)
	{
		this.value = value;
	}
}
