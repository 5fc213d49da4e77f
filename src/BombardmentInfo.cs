/*
 * Holds the settings for one artillery strike: team, blast radius, fall delay, damage, effects and
 * sounds, plus the firing unit. BombardmentManager reads them when the strike lands.
 */
using UnityEngine;

public class BombardmentInfo : MonoBehaviour
{
	//! 무기 팀
	public int alliance;
	//! 범위
	public float radius;
	//! 낙하까지의 시간
	public float delay;
	//! 대미지
	public int demage;
	//! 발사체
	public GameObject bombParticle;
	//! 낙하소리
	public AudioClip dropSound;
	//! 폭발소리
	public AudioClip explosionSound;
	
    //! 발사자
    public ObjectState shooter { get; set; }

	/// <summary>
	/// These setters are private, so from outside they can only be reached by Unity message name.
	/// </summary>
	private void SetAlliance(int alliance)
	{
		this.alliance = alliance;
	}

    private void SetShooter(ObjectState shooter)
    {
        this.shooter = shooter;
    }

	private void SetDamage(int damage)
	{
		this.demage = damage;
	}
}
