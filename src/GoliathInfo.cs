/*
 * Holds a Goliath's chase and turn speed, damage, blast effect and sound, and its firing unit.
 */
using UnityEngine;

public class GoliathInfo : MonoBehaviour 
{
    public ObjectState shooter { get; set; }

	//! 추적속도
	public float speed;
	//! 회전속도
	public float rotateSpeed;
	//! 피해
	public int demage;
	//! 폭발 이펙트
	public GameObject bombParticle;
	//! 폭발 소리
	public AudioClip explosionSound;

	private void SetDamage(int damage)
	{
		this.demage = damage;
	}
}
