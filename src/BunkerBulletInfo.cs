/*
 * Links a bunker to the projectile object it fires.
 */
using UnityEngine;

public class BunkerBulletInfo : MonoBehaviour
{
	//! 총알
	public GameObject bullet;
}
