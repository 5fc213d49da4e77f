/*
 * Holds a mine's damage, blast effect and sound. MineManager reads these.
 */
using UnityEngine;

public class MineInfo : MonoBehaviour 
{
	//! 대미지
	public int damage;
	//! 폭발 이펙트
	public GameObject particle;
	//! 감지 소리
	public AudioClip sound;
}
