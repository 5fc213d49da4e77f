/*
 * Tracks one unit's live state on the client: alive or dead, health, skill points, team, target,
 * movement input and timed buffs. Each frame it checks whether the body is tipped past the
 * overturn limit. It also counts buffs down, removing expired ones and undoing their effect.
 * Damage, healing, revival and skill-point changes go through its public methods, which clamp
 * values to their limits. Buffs edit status directly, so status.moveSpeed holds the buffed value
 * while a speed buff lasts.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectState : MonoBehaviour 
{
	//! 행동과 이동이 분리된 객체인가
	public enum MoveState
	{
		FORWARD = 0, //! 전진
		BACKWARD, //! 후진
		HOLD, //! 제자리
	}
	
	public enum State
	{
		ALIVE = 0,
		DEAD
	}

    /// <summary>
    /// A tilt from 80 to 280 degrees on X or Z counts as overturned. eulerAngles runs from 0 to
    /// 360, so 280 is the same as -80.
    /// </summary>
    private const int OVERTURN_ANGLE = 80;
    private const int OVERTURN_ANGLE_R = 360 - OVERTURN_ANGLE;

    private const int SKILL_POINT_MAX = 600;

	//! 생존/사망
	public State state;

	//! 슬롯
	public int slot { get; set; }
	
	//! 본체
	public GameObject model;
	//! 총탄
	public GameObject bullet;
	//! 능력치
	public Defined.Status status;
	//! 크기
	public Defined.ActiveSize size;
	//! 체력
	public int hp;
    //! 스킬 포인트
    public int skillPoint;
	//! 식별자
	public int identifier;
	//! 소속
	public int alliance;
    //! 이동 방식
    public MoveState moveState = MoveState.HOLD;
    //! 킬 포인트
    public int killpoint;
    //! 포인트
    public int point;
    //! 연사 진행 상황
    public float fireAmount;
    //! 조준 완료
    public bool aimComplete;
    //! 사격 보류
    public bool isHoldFire;
    //! 가상의 객체
    public bool isClientOnly;
	//! 보상 아이템 출현
	public bool isDropRewardItem;
	//! 이동 완료
	public bool isMoveComplete;
    //! HUD 표시
    public UIInterfaceHudDisplay hudDisplay;
    //! HUD 정보
    public UIInterfaceHudInfo hudInfo;
	//! 조준 중
	public bool isAim { get { return target != null; } }
	//! 생존
	public bool isAlive { get { return state == State.ALIVE; } }
	//! 사망
	public bool isDead { get { return state == State.DEAD; } }
    //! 뒤집힌 상태
    public bool isOverturn { get { return overturn; } }
	//! 현재 효과
	public List<Defined.BuffInfo> buffs = new List<Defined.BuffInfo>();
	//! 서버에서의 좌표
	public Vector3 pathPos = Vector3.zero;
	//! 객체의 인덱스 (Map에서 부여한 값)
	public int objectIndex;
	//! 전술적 판단 AI
	public bool isAI;
    //! 뒤집힌 상황
    private bool overturn;
	public bool isFire;
	//! 타겟 Object
	public ObjectState target;

	public sbyte moveVertical;
    public sbyte moveHorizontal;

	private void Update()
	{
        UpdateOverturn();
        UpdateBuff();
	}

    private void UpdateOverturn()
    {
        float rotX = transform.eulerAngles.x;
        float rotZ = transform.eulerAngles.z;

        // Example: rotX 85 lies inside 80..280, so the unit is overturned. rotX 350, a 10-degree
        // tilt the other way, lies outside, so it is not.
        if ((rotX >= OVERTURN_ANGLE && rotX <= OVERTURN_ANGLE_R) || (rotZ >= OVERTURN_ANGLE && rotZ <= OVERTURN_ANGLE_R))
        {
            overturn = true;
        }
        else
        {
            overturn = false;
        }
    }

	private void UpdateBuff()
	{
		// Buffs only age while the game is playing, so a pause freezes their timers.
		if (GameMode.instance.isPlaying)
		{
			for (int i=0; i<buffs.Count; i++)
			{
				buffs[i].time -= Time.smoothDeltaTime;
			}
			
			// Each buff is released inside the predicate, before it leaves the list, so every
			// expired buff undoes its status change once.
			buffs.RemoveAll(delegate(Defined.BuffInfo buff){
				bool isContain = (buff.time <= 0);
				if (isContain)
				{
					ReleaseBuff(buff);
				}
				return isContain;
			});
		}
	}
	
	//! 버프 추가
	public void AddBuff(Defined.BuffInfo addBuff)
	{
		// Only one buff per type is kept, and lookups match on type alone.
		Defined.BuffInfo existing = buffs.Find(delegate(Defined.BuffInfo buff){
			return buff.type == addBuff.type;
		});
		
		//! 존재하지 않는 경우 효과 추가
		if (existing == null)
		{
			buffs.Add (addBuff);
			ApplyBuff(addBuff);
		}
		//! 존재하는 경우 높은 효과 적용
		else if (existing.value < addBuff.value)
		{
			ReleaseBuff (existing);

			existing.value = addBuff.value;
			existing.time = addBuff.time;
			
			ApplyBuff(addBuff);
		}
	}

	//! 버프 삭제
	public void ClearBuff()
	{
		// Each buff is released before the list is cleared, so status returns to its unbuffed
		// values.
		foreach (Defined.BuffInfo buff in buffs)
		{
			ReleaseBuff(buff);
		}
		buffs.Clear();
	}

	private void ApplyBuff(Defined.BuffInfo buff)
	{
		switch (buff.type)
		{
		case Defined.BuffType.SPEED:
			status.moveSpeed += buff.value;
			break;
		default: break;
		}
	}

	private void ReleaseBuff(Defined.BuffInfo buff)
	{
		switch (buff.type)
		{
		case Defined.BuffType.SPEED:
			status.moveSpeed -= buff.value;
			break;
		default: break;
		}
	}
	
	private void SetIdentifier(int identifier)
	{
		this.identifier = identifier;
	}

	private void SetAlliance(int alliance)
	{
		this.alliance = alliance;
	}
	
	//! 타겟해제
	public void StandErect()
	{
		// Drops the target and keeps only the yaw, zeroing the X and Z tilt, so the next overturn
		// check reads the unit as upright.
		target = null;
        Vector3 vec = transform.rotation.eulerAngles;
        transform.rotation = Quaternion.Euler(0, vec.y, 0);
	}
	
	//! 대미지
	public void AddDamage(int damage)
	{
		// Subtracts first, then checks. Any hit that brings hp to 0 or below clamps it to 0 and
		// marks the unit dead, and hitting a dead unit leaves hp at 0.
		if ((hp -= damage) <= 0)
		{
			hp = 0;
			state = State.DEAD;
			target = null;
			isFire = false;
		}
	}

	//! 회복
	public bool Heal(int heal)
	{
		// At full health it returns false and changes nothing, so callers can tell whether the
		// heal was used. Otherwise hp is capped at maxHP: hp 90, heal 30, max 100 gives 100.
		if (hp >= status.maxHP)
		{
			return false;
		}
		hp = Mathf.Min(hp + heal, status.maxHP);
		return true;
	}

	//! 부활
	public void Revival()
	{
		// Only a dead unit revives. hp comes from durabilityHP when that is above 0, and from
		// maxHP otherwise. BroadcastMessage sends Default to every component under the model.
		if (state == State.DEAD)
		{
			state = State.ALIVE;
			hp = status.durabilityHP > 0 ? status.durabilityHP : status.maxHP;
			model.BroadcastMessage("Default");
		}
	}

    //! 스킬 포인트 추가
    public void AddSkillPoint(int point)
    {
        // Example: 550 + 100 is capped at 600.
        skillPoint = Mathf.Min(skillPoint + point, SKILL_POINT_MAX);
    }

    //! 스킬 포인트 소비
    public void ConsumeSkillPoint(int point)
    {
        // Never goes below 0: 100 - 150 gives 0.
        skillPoint = Mathf.Max(skillPoint - point, 0);
    }
	
	//! 슬롯 식별자 설정
	public void SetSlot(int slot)
	{
		this.slot = slot;
	}
}
