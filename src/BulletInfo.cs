/*
 * Describes one shell: speed, bounce angle, blast radius, damage, range and whether it passes
 * through units, plus the effects and sounds for firing, flight and each kind of hit. Awake gives
 * every instance its own ID.
 */
using UnityEngine;

public class BulletInfo : MonoBehaviour 
{
    /// <summary>
    /// This counter is static, so every bullet shares it and it persists across matches; nothing
    /// here resets it.
    /// </summary>
    private static int lastBulletID = 0;

	//! 고유번호
	public int bulletID;
	//! 발사자
	public ObjectState shooter { get; set; }
	//! 이동속도
	public float speed;
	//! 지형지물과 접촉시 반사각도
	public float rebound;
	//! 적중시 폭발범위, 0이면 폭발하지 않음
	public float explosion;
	//! 적중시 데미지
	public int damage { get; set; }
	//! 추가적 데미지
	public int addDamage;
	//! 생존 거리
	public float lenght { get; set; }
	//! 관통탄여부, 관통에도 불구하고 지형지물과 접촉시 삭제
	public bool penetrate;
	//! 생성 이펙트
	public GameObject fireParticle;
	//! 운동 꼬리 이펙트
	public GameObject tailParticle;
	//! 전방 충돌 이펙트
	public GameObject hitFrontParticle;
	//! 측면 충돌 이펙트
	public GameObject hitSideParticle;
	//! 후방 충돌 이펙트
	public GameObject hitBackParticle;
	//! 타격 이펙트
	public GameObject hitTickParticle;
	//! 지면충돌 이펙트
	public GameObject hitGroundParticle;
	//! 물속에 들어갔을 때 이펙트
	public GameObject hitWaterParticle;
	//! 물체를 맞추었을 때
	public bool isHitWater { get; set; }
	//! 발사 소리
	public AudioClip fireSound;
	//! 물체 타격 소리
	public AudioClip hitSound;
	//! 타격 소리 
	public AudioClip tickSound;
	//! 지상 타격 소리
	public AudioClip groundSound;
	//! 물 타격 소리
	public AudioClip waterSound;
	
	private void Awake()
	{
		// IDs are handed out in Awake order: the first bullet gets 0, the second gets 1, and so
		// on.
		bulletID = lastBulletID;
		lastBulletID++;
	}
}
