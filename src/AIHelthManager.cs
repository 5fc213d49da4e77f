/*
 * Turns hits on a computer-controlled tank into damage, effects and drops. A bullet trigger
 * computes the hit angle and damage in UpdateHit, then broadcasts Hit for local sound, particles
 * and knockback. On the leader peer it also sends OnHit, whose receiver calls back into Damage;
 * bombardment, goliath, mine and ram messages take the same OnHit route. Damage lowers hp through
 * ObjectState, shows HUD numbers for the local player's hits, and at death broadcasts Dead and
 * sends OnDead with the killer's identifier. Dead spawns destruction effects, a random pickup and
 * a metal or gold reward, while lastAttacker and lastHitType, set by the latest hit, decide HUD
 * display and kill credit.
 */
using UnityEngine;

public class AIHelthManager : MonoBehaviour {

	private ObjectState objectState = null;
	/// <summary>
	/// Set by bullet, bombardment, goliath and ram hits but not by mines, so a mine kill is
	/// credited to the previous attacker; bullet hits also copy it into AIManager so that class can
	/// retarget.
	/// </summary>
	private ObjectState lastAttacker = null;
    /// <summary>
    /// Point on the model's collider bounds nearest the bullet; sound, particles and knockback from
    /// Hit all originate here.
    /// </summary>
    private Vector3 lastHitPosition = Vector3.zero;

        // 순간적으로 동일한 bullet에 대해 데미지를 반복해서 받는 오류가 발생함
    private int lastHitBulletID = -1;
    /// <summary>
    /// Bullet of the latest accepted hit; Hit reads its particles, sounds and explosion force.
    /// </summary>
    private BulletInfo lastHitBullet = null;
    /// <summary>
    /// Passed to the HUD with each damage number; ram hits set it to RAM.
    /// </summary>
    private Defined.HitType lastHitType = Defined.HitType.FRONT;
    private Server server = null;
    private AIManager aiMgr;
    private bool isTutorial = false;
    private bool isTutReward = false;

	private void Awake() {
		objectState = GetComponent<ObjectState>();
        server = Server.instance;
        aiMgr = GetComponent<AIManager>();
	}

	private void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == Shared.bullet) {
			BulletInfo bullet = col.gameObject.GetComponent<BulletInfo>();

            // In tutorial mode any bullet, even the tank's own or an ally's, kills a living tank
            // outright by calling Damage directly with 9999, skipping the leader check and the
            // OnHit route.
            if (isTutorial) {
                if (objectState.isAlive)
                    Damage(9999);
            }
            else {
                // Ignores the tank's own bullets and a repeat trigger from the bullet ID just
                // handled; only the latest ID is remembered.
                if ((bullet.shooter != gameObject) && (lastHitBulletID != bullet.bulletID)) {
                    lastHitBulletID = bullet.bulletID;

                    ObjectState shooterState = bullet.shooter.GetComponent<ObjectState>();
                    // Allied bullets pass without effect and are not destroyed.
                    if (shooterState.alliance != objectState.alliance) {
                        lastAttacker = shooterState;
                        aiMgr.lastAttacker = lastAttacker;

                        lastHitBullet = bullet;
                        lastHitPosition = objectState.model.collider.ClosestPointOnBounds(bullet.transform.position);
                        UpdateHit(bullet);
                        // Penetrating bullets are left in flight.
                        if (!bullet.penetrate)
                            Destroy(col.gameObject);
                    }
                }
            }
		}

        if (col.gameObject.tag == Shared.mine) {
            // Any mine entered is activated with this tank passed as the argument, whatever its
            // alliance.
            col.SendMessage("OnActive", gameObject);
        }
	}

    private void OnCollisionEnter(Collision col) {
        if (col.gameObject.tag == Shared.goliath) {
            GoliathManager manager = col.gameObject.GetComponent<GoliathManager>();
            // Only a running goliath of another alliance is told about the contact, receiving this
            // tank's GameObject.
            if (manager.isRun && manager.alliance != objectState.alliance) {
                col.gameObject.SendMessage("TouchGoliath", gameObject);
            }
        }
    }

	private void UpdateHit(BulletInfo bullet) {
        if (objectState.isAlive) {
            Vector3 forward = transform.forward;
            Vector3 hitDir = lastHitPosition - transform.position;

            // Angle in the ground plane between the tank's facing and the direction to the hit
            // point, 0 to 180 degrees: under 30 is a frontal hit at half damage, over 150 a rear
            // hit at 1.5 times, anything else a side hit at full damage.
            float angle = Vector2.Angle(new Vector2(forward.x, forward.z), new Vector2(hitDir.x, hitDir.z));
            Defined.HitType type = Defined.HitType.SIDE;
            float multiply = 1.0f;
            if (angle < 30.0f) {
                type = Defined.HitType.FRONT;
                multiply = 0.5f;
            }
            else if (angle > 150.0f) {
                type = Defined.HitType.BACK;
                multiply = 1.5f;
            }

            // Armour is subtracted before the angle multiplier and the result truncated, with a
            // floor of 1. Example: damage 20, addDamage 5, armour 10 gives 15; a rear hit makes 22
            // (22.5 truncated), a frontal one 7. With armour 30 the frontal value is -2, clamped
            // to 1.
            int damage = Mathf.Max(1, (int)((bullet.damage + bullet.addDamage - objectState.status.armour) * multiply));
            // Any hit that lands on the floor of 1 is shown as TICK regardless of angle.
            if (damage == 1) {
                type = Defined.HitType.TICK;
            }

            // Effects play on every peer that detects the bullet, but only the leader applies
            // damage; other peers receive the new hp over the network.
            BroadcastMessage("Hit", type);

            if (server.IsLeader()) {
                SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
            }
        }
	}

	private void Hit(Defined.HitType hitType) {
		GameObject hitParticle = null;
        AudioClip hitSound = null;
        // Remembered so Damage can pass the kind of hit to the HUD.
        lastHitType = hitType;

        switch (hitType) {
            case Defined.HitType.FRONT: {
                hitParticle = lastHitBullet.hitFrontParticle;
                hitSound = lastHitBullet.hitSound;
				break;
            }
            case Defined.HitType.SIDE: {
                hitParticle = lastHitBullet.hitSideParticle;
                hitSound = lastHitBullet.hitSound;
				break;
            }
            case Defined.HitType.BACK: {
                hitParticle = lastHitBullet.hitBackParticle;
                hitSound = lastHitBullet.hitSound;
				break;
            }

            // 12/10/7 Tick damage case added.
            case Defined.HitType.TICK: {
                hitParticle = lastHitBullet.hitTickParticle;
                hitSound = lastHitBullet.tickSound;
                break;
            }
		}

        if (hitSound && SaveData.instance.info.option.isPlayMusic) {
            AudioSource.PlayClipAtPoint(hitSound, lastHitPosition, SaveData.instance.info.option.soundVolume);
        }

        if (hitParticle) {
            DummyObject.instance.Spawn(hitParticle, lastHitPosition, Quaternion.FromToRotation(transform.position, lastHitPosition));
        }

		
        // 총알(포탄)이 타입에 명중 시, 해당 타입에 힘을 가함.
        rigidbody.AddExplosionForce(lastHitBullet.explosion, lastHitPosition, 0.5f, 50.0f);
	}

	/// <summary>
	/// Reached from OnHit on the leader and from SetHit on other peers, so every peer runs the same
	/// death sequence.
	/// </summary>
	private void Damage(int damage) {
        objectState.AddDamage(damage);

        // HUD numbers appear only for damage credited to the local player.
        if (lastAttacker == Player.instance.state) {
            objectState.hudDisplay.AddHudDamage(damage, lastHitType);
        }

        if (objectState.isDead) {
            BroadcastMessage("Dead");
            // Identifier 0 is sent when nothing has hit the tank yet.
            SendMessage("OnDead", lastAttacker ? lastAttacker.identifier : 0, SendMessageOptions.DontRequireReceiver);
        }
	}

	private void Dead() {
		DummyObject.instance.Spawn(Shared.tankSmokeParticle,transform.position, transform.rotation);
		DummyObject.instance.Spawn(Shared.tankDestoryParticle ,transform.position, transform.rotation);
        if (SaveData.instance.info.option.isPlayMusic) {
            AudioSource.PlayClipAtPoint(Shared.tankDestroySound, transform.position, SaveData.instance.info.option.soundVolume);
        }

        // Knockback from a random point up to 1 unit away in a random horizontal direction, radius
        // 3, with a large upward modifier that lifts the wreck.
        rigidbody.AddExplosionForce(2500.0f, transform.position + (Quaternion.Euler(0.0f, UnityEngine.Random.Range(0.0f, 360.0f), 0.0f) * Vector3.forward * UnityEngine.Random.Range(0.0f, 1.0f)), 3.0f, 100.0f);

        // Both drops run on every peer that reaches Dead; CreateAPCReward limits its own part by
        // attacker.
        CreateItem();
        CreateAPCReward();
	}

    private void OnBombardment(BombardmentInfo info) {
        // Leader only, against living enemies; armour is subtracted with a floor of 1, so 40
        // against armour 15 gives 25 and 10 against 15 gives 1.
        if (objectState.isAlive && objectState.alliance != info.alliance && server.IsLeader()) {
            lastAttacker = info.shooter;
            int damage = Mathf.Max(1, info.demage - objectState.status.armour);

            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void TouchGoliath(GoliathInfo info) {
        // Knockback is applied on every peer; damage only on the leader, with the same armour rule
        // as bombardment.
        base.rigidbody.AddExplosionForce(500.0f, info.transform.position, 3.0f, 100.0f);
        if (objectState.isAlive && server.IsLeader()) {
            lastAttacker = info.shooter;
            int damage = Mathf.Max(1, info.demage - objectState.status.armour);

            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void TouchMine(MineInfo info) {
        base.rigidbody.AddExplosionForce(500.0f, info.transform.position, 3.0f, 100.0f);
        if (objectState.isAlive && server.IsLeader()) {
            // Mine damage ignores armour and has no floor; the value is truncated to int.
            int damage = info.damage;

            SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        }
    }

    private void CreateItem() {
        // Integer Range excludes the upper bound, so the roll is 0 to 99; DropItemTable decides
        // for rating 1 whether it earns a drop and which kind. Pickups appear one unit above the
        // wreck.
        int roll = UnityEngine.Random.Range(0, 100);

        if(DropItemTable.instance.IsValidRating(1, roll)) {
            switch(DropItemTable.instance.GetDropItemType(1, roll)) {
                case Defined.DropItemType.HEAL_KEAT:
                    Shared.CreateItem(Shared.itemLifepoint, transform.position + Vector3.up, Quaternion.identity);
                break;
                case Defined.DropItemType.SKILL_POINT:
                    Shared.CreateItem(Shared.itemSkillpoint, transform.position + Vector3.up, Quaternion.identity);
                break;
                case Defined.DropItemType.NOS:
                    Shared.CreateItem(Shared.itemNos, transform.position + Vector3.up, Quaternion.identity);
                break;
                case Defined.DropItemType.CANDY:
                    Shared.CreateItem(Shared.itemCandy, transform.position + Vector3.up, Quaternion.identity);
                break;
                case Defined.DropItemType.PUMPKIN:
                    Shared.CreateItem(Shared.itemPumpkin, transform.position + Vector3.up, Quaternion.identity);
                    break;
                case Defined.DropItemType.NONE:
                    Debug.Log("Check DropItemTable, GetDropItemType() return invaild Value.");
                break;
            }
        }
    }
    private void CreateAPCReward() {
        // Rewards drop when the tank is flagged to drop them, or when the local player made the
        // last hit; otherwise nothing drops.
        if (!objectState.isDropRewardItem && (lastAttacker != Player.instance.state))
            return;

        // The reward kind comes from the APC table keyed by the model's name; no entry means no
        // reward.
        APCTable.Item table = APCTable.instance.GetItem(objectState.model.name);

        if (table != null) {
            switch (table.reward) {
                case Defined.APCReward.AR_METAL_RANDOM: {
                        // ChanceMetal picks copper, iron or nothing; each metal pickup gets an
                        // amount drawn from that item's from/to range in DropItemTable.
                        switch (GameOptionData.instance.ChanceMetal()) {
                                            //Copper Gen
                            case Defined.Metal.COPPER: {
                                    DropItemTable.Item copperDrop = DropItemTable.instance.GetItem(Defined.DropItemType.COPPER);
                                    GameObject item = Shared.CreateItem(Shared.itemCopper, transform.position, Quaternion.identity);
                                    item.SendMessage("SetValue", UnityEngine.Random.Range(copperDrop.from, copperDrop.to));
                                }
                                break;
                                                    //Iron Gen
                            case Defined.Metal.IRON: {
                                    DropItemTable.Item ironDrop = DropItemTable.instance.GetItem(Defined.DropItemType.IRON);
                                    GameObject item = Shared.CreateItem(Shared.itemIron, transform.position, Quaternion.identity);
                                    item.SendMessage("SetValue", UnityEngine.Random.Range(ironDrop.from, ironDrop.to));
                                }
                                break;
                            case Defined.Metal.NONE:
                                break;
                        }
                    }
                    break;
                case Defined.APCReward.AR_GOLD: {
                        DropItemTable.Item goldDrop = DropItemTable.instance.GetItem(Defined.DropItemType.GOLD);
                        GameObject item = Shared.CreateItem(Shared.itemGold, transform.position, Quaternion.identity);
                        item.SendMessage("SetValue", UnityEngine.Random.Range(goldDrop.from, goldDrop.to));
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Once set, every bullet entering the trigger kills instantly (see OnTriggerEnter).
    /// </summary>
    private void Tutorial() {
        isTutorial = true;
    }

    private void TutReward() {
        isTutReward = true;
    }

    #region P2P Methods

    private void OnRam(Defined.RamData rData) {
        lastAttacker = rData.rammer;
        lastHitType = Defined.HitType.RAM;

        // Damage scales with the rammer's weight and the reported power: weight 500 and power 20
        // give 100, minus armour 30 leaves 70, with a floor of 1. It is not limited to the leader
        // here and goes through OnHit like other hits.
        int damage = Mathf.Max(1, (int)(rData.rammer.status.weight * rData.power * 0.01f) - objectState.status.armour);

        SendMessage("OnHit", damage, SendMessageOptions.DontRequireReceiver);
        

        Debug.Log(objectState.model.name + " : " + damage + " " + rData.power + " " + rData.rammer.status.weight);
    }

   

    #endregion
}
