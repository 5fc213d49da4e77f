/*
 * Reads network messages field by field from a Proud Message and builds the game's data objects
 * from them. It also writes Vector3, Quaternion, ContactData and PurchaseInfo values into a
 * Message. Each Read overload creates a new object and then takes values from the message in a
 * fixed order. Every read therefore has to follow the order the sender wrote, or each later field
 * lands in the wrong place. A list travels as an int count followed by that many elements. Nested
 * records are parsed by calling the Read overload that matches their type, so the large ServerData
 * and XMLDataSet readers are built from the smaller ones.
 */
using UnityEngine;
using Nettention.Proud;

/// <summary>
/// Overloads are static and picked by the compile-time type of the out argument. This is how a call
/// such as Read(a, out info) inside a loop lands on the reader for that element's type.
/// </summary>
public class CustomMarshaler : Marshaler
{

    #region 구조체
    static public void Write(Message a, Defined.InviteInfo info)
    {
    }

    static public void Read(Message a, out Defined.InviteInfo info)
    {
        // The record is seven scalar reads in a row with no count prefix: roomID, map, mode, rank,
        // inviter, then the two profile card fields.
        info = new Defined.InviteInfo();
        a.Read(out info.roomID);
        a.Read(out info.map);
        a.Read(out info.mode);
        a.Read(out info.rank);
        a.Read(out info.inviter);
        a.Read(out info.profileCardType);
        a.Read(out info.profileCardRank);
    }

    static public void Write(Message a, Defined.InviteData iData)
    {
    }

    static public void Read(Message a, out Defined.InviteData iData)
    {
        iData = new Defined.InviteData();
        int count = 0;
        // The count comes first and then that many InviteInfo records, each parsed by the overload
        // above. A count of zero or less leaves infos empty because the loop body never runs.
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.InviteInfo info;
            Read(a, out info);

            iData.infos.Add(info);
        }
    }

    static public void Write(Message a, Defined.FriendInfo info)
    {
    }

    static public void Read(Message a, out Defined.FriendInfo info)
    {
        info = new Defined.FriendInfo();
        a.Read(out info.FID);
        a.Read(out info.isConnect);
        a.Read(out info.relation);
        a.Read(out info.profileCardType);
        a.Read(out info.profileCardRank);
        a.Read(out info.nickname);
        // lastGiftTime is parsed by the Read overload that matches its field type, after the six
        // scalar fields, so its bytes come last in each friend record.
        Read(a, out info.lastGiftTime);
        Debug.Log(info.lastGiftTime);
    }

    static public void Write(Message a, Defined.FriendData fData)
    {
    }

    static public void Read(Message a, out Defined.FriendData fData)
    {
        fData = new Defined.FriendData();
        int count = 0;
        // Uses the same count-then-elements layout as InviteData. Each friend is parsed by the
        // FriendInfo reader, so the lastGiftTime sub-record is consumed once per element.
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.FriendInfo info;
            Read(a, out info);

            fData.infos.Add(info);
        }
    }

    static public void Write(Message a, Defined.PremiumServiceInfo info)
    {
    }

    static public void Read(Message a, out Defined.PremiumServiceInfo info)
    {
        info = new Defined.PremiumServiceInfo();
        // The layout is date, then a count-prefixed list of days, then addCash after the list. If
        // the count is wrong, addCash is taken from the wrong bytes.
        a.Read(out info.date);

        int count = 0;
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            // Declaring day as a byte selects the one-byte read. Each day therefore takes a single
            // byte, and the days are appended in arrival order.
            byte day = 0;
            a.Read(out day);

            info.days.Add(day);
        }

        a.Read(out info.addCash);

    }

    static public void Write(Message a, Defined.ContactData cd)
    {
        a.Write(cd.test);
    }

    static public void Read(Message a, out Defined.ContactData cd)
    {
        cd = new Defined.ContactData();
    }

    static public void Write(Message a, Vector3 v)
    {
        // The components go out as x, y, z, and the matching Read takes them back in the same
        // order, so a Vector3 round-trips through these two methods.
        a.Write(v.x);
        a.Write(v.y);
        a.Write(v.z);
    }

    static public void Read(Message a, out Vector3 v)
    {
        v = new Vector3();
        a.Read(out v.x);
        a.Read(out v.y);
        a.Read(out v.z);
    }

    static public void Write(Message a, Quaternion q)
    {
        // All four raw quaternion components are sent with w last, rather than Euler angles. The
        // Read below restores them in the same x, y, z, w order.
        a.Write(q.x);
        a.Write(q.y);
        a.Write(q.z);
        a.Write(q.w);
    }

    static public void Read(Message a, out Quaternion q)
    {
        q = new Quaternion();
        a.Read(out q.x);
        a.Read(out q.y);
        a.Read(out q.z);
        a.Read(out q.w);
    }

	static public void Write(Message a, Defined.ServerData s)
	{
	}	

	static public void Read(Message a, out Defined.ServerData s)
	{
        // The account scalars come first. Then come metal through its own reader, four flags and
        // booleans, and seven count-prefixed lists: tanks, cards, achieves, maps, friends,
        // productBuys and recodes. A single achieveData record with no count sits between maps and
        // friends.
        s = new Defined.ServerData();
        a.Read(out s.id);
        a.Read(out s.name);
        a.Read(out s.nickname);
		a.Read(out s.gold);
		a.Read(out s.cash);
        a.Read(out s.rank);
        a.Read(out s.lastTank);
        a.Read(out s.tankRank);
        a.Read(out s.oil);
        a.Read(out s.oilMax);
        a.Read(out s.oilAddSec);
        a.Read(out s.lastOilTime);
        Read(a, out s.metal);
        a.Read(out s.isBuyStarterKit);
        a.Read(out s.playDate);
        a.Read(out s.isBuy10OilMax);
        a.Read(out s.isClearTutorial);
        // count is reused by every section. Each a.Read(out count) overwrites it with the next
        // list's length just before that list's loop.
        int count;
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.TankInfo info;
            Read(a, out info);

            s.tanks.Add(info);
        }

        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.CardInfo info;
            Read(a, out info);

            s.cards.Add(info);
        }

        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            int info = 0;
            // An int out argument selects the Read overload taking int, so each achieve entry is a
            // plain int with no further structure.
            Read(a, out info);

            s.achieves.Add(info);
        }

        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            int info = 0;
            Read(a, out info);

            s.maps.Add(info);
        }

        // achieveData is one fixed record rather than a list, so no count precedes it.
        Read(a, out s.achieveData);

        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.FriendInfo info = new Defined.FriendInfo();
            Read(a, out info);

            s.friends.Add(info);
        }

        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            int info = 0;
            Read(a, out info);

            s.productBuys.Add(info);
        }

        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            // Each recodes entry is a key followed by its value. For example, count 2 followed by
            // 5, 10, 7, 3 adds the pairs 5 to 10 and 7 to 3.
            int key = 0;
            a.Read(out key);
            int value = 0;
            a.Read(out value);

            s.recodes.Add(key, value);
        }// for i
    }// Read

    static public void Write(Message a, Defined.TankInfo t)
    {
    }

    static public void Read(Message a, out Defined.TankInfo t)
    {
        // The layout is type, crewID and durability, then a count-prefixed list of reinforces.
        // Each reinforce is an index and level pair read by the TankReinforce overload.
        t = new Defined.TankInfo();
        a.Read(out t.type);
        a.Read(out t.crewID);
        a.Read(out t.durability);

        int count;
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.TankReinforce item;
            Read(a, out item);

            t.reinforces.Add(item);
        }
    }// Read

	static public void Write(Message a, Defined.TankReinforce r)
	{
	}

	static public void Read(Message a, out Defined.TankReinforce r)
	{
        r = new Defined.TankReinforce();
        a.Read(out r.index);
        a.Read(out r.level);
    }

	static public void Write(Message a, Defined.CardInfo c)
	{
    }

    static public void Read(Message a, out Defined.CardInfo c)
    {
        // The layout is guid, type, rank and bg, then a count-prefixed list of enchants. Each
        // enchant is a type and value pair read by the CardEnchant overload.
        c = new Defined.CardInfo();
        a.Read(out c.guid);
        a.Read(out c.type);
        a.Read(out c.rank);
        a.Read(out c.bg);

        int count;
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            Defined.CardEnchant e;
            Read(a, out e);

            c.enchants.Add(e);
        }// for i
    }// Read()

	static public void Write(Message a, Defined.AchieveData aData)
	{
    }

	static public void Read(Message a, out Defined.AchieveData aData)
	{
        // This is a fixed record of fourteen reads with no counts: seven kill counters A through
        // G, then play, battle, crew, reinforce and raid totals. Its size never varies.
        aData = new Defined.AchieveData();
        a.Read(out aData.killCnt_A);
        a.Read(out aData.killCnt_B);
        a.Read(out aData.killCnt_C);
        a.Read(out aData.killCnt_D);
        a.Read(out aData.killCnt_E);
        a.Read(out aData.killCnt_F);
        a.Read(out aData.killCnt_G);
        a.Read(out aData.playDate);
        a.Read(out aData.battleTimeMiniute);
        a.Read(out aData.crewCnt);
        a.Read(out aData.reinforceCnt);
		a.Read(out aData.totalKill);
		a.Read(out aData.killCntRaid);
		a.Read(out aData.killPointRaid);
	}

	static public void Write(Message a, Defined.CardEnchant e)
	{
    }

    static public void Read(Message a, out Defined.CardEnchant e)
    {
        e = new Defined.CardEnchant();
        a.Read(out e.type);
        a.Read(out e.value);
    }

    static public void Write(Message a, Defined.MvpInfo m)
    {
    }

    static public void Read(Message a, out Defined.MvpInfo m)
    {
        m = new Defined.MvpInfo();
        // Exactly three name and id pairs are read, interleaved per slot. The loop writes straight
        // into mvps[i], so the MvpInfo constructor must supply an mvps array with at least three
        // elements, or indexing throws IndexOutOfRangeException.
        for (int i = 0; i < 3; i++)
        {
            a.Read(out m.mvps[i].name);
            a.Read(out m.mvps[i].id);
        }
    }// Read

	static public void Write(Message a, Defined.ResultInfo r)
	{
	}	

	static public void Read(Message a, out Defined.ResultInfo r)
	{
        r = new Defined.ResultInfo();
        a.Read(out r.isWin);
        a.Read(out r.isDraw);
        a.Read(out r.rank);
        a.Read(out r.kill);
        a.Read(out r.playTime);
        a.Read(out r.maxStage);
        a.Read(out r.star);
        a.Read(out r.point);
        // The three arrays are read block by block, all golds, then all ranks, then all cashs, and
        // are not interleaved per slot. Each array must already hold at least three elements.
        // metal follows last through its own reader.
        for (int i = 0; i < 3; i++)
        {
            a.Read(out r.golds[i]);
        }
        for (int i = 0; i < 3; i++)
        {
            a.Read(out r.ranks[i]);
        }
        for (int i = 0; i < 3; i++)
        {
            a.Read(out r.cashs[i]);
        }
        Read(a, out r.metal);
	}

	static public void Write(Message a, Defined.SkillInfo r)
	{
	}	

	static public void Read(Message a, out Defined.SkillInfo r)
	{
        r = new Defined.SkillInfo();

        // Unlike ResultInfo, this reader interleaves ids and skills: id0, skill0, id1, skill1 and
        // so on for eight slots, sixteen reads in all. Both arrays need at least eight elements.
        for (int i = 0; i < 8; i++)
        {
            a.Read(out r.ids[i]);
            a.Read(out r.skills[i]);
        }

	}

    static public void Write(Message a, Defined.MetalInfo metal)
    {
    }

    static public void Read(Message a, out Defined.MetalInfo metal)
    {
        metal = new Defined.MetalInfo();
        // The four metal amounts always come in the order copper, iron, aluminium, titanium, with
        // no count.
        a.Read(out metal.copper);
        a.Read(out metal.iron);
        a.Read(out metal.aluminium);
        a.Read(out metal.titanium);
    }

    static public void Write(Message a, Defined.VersionInfo v)
    {
    }

    static public void Read(Message a, out Defined.VersionInfo v)
    {
        v = new Defined.VersionInfo();
        // The state comes before the three version numbers main, server and sub.
        a.Read(out v.state);
        a.Read(out v.main);
        a.Read(out v.server);
        a.Read(out v.sub);
    }


    static public void Write(Message a, Defined.AIInfo v)
    {
    }

    static public void Read(Message a, out Defined.AIInfo v)
    {
        v = new Defined.AIInfo();
        a.Read(out v.type);
    }

    static public void Write(Message a, Defined.NoticeInfo ni)
    {
    }

    static public void Read(Message a, out Defined.NoticeInfo ni)
    {
        ni = new Defined.NoticeInfo();
        a.Read(out ni.image);
        a.Read(out ni.text);
    }


    static public void Write(Message a, Defined.NoticeData nd)
    {
    }

    static public void Read(Message a, out Defined.NoticeData nd)
    {
        nd = new Defined.NoticeData();

        int length;
        // The notice count comes first, then each notice as an image followed by its text.
        a.Read(out length);

        for (int i = 0; i < length; i++)
        {
            Defined.NoticeInfo info;
            Read(a, out info);
            nd.infos.Add(info);
        }
    }

    static public void Write(Message a, Defined.PnTimeInfo t)
    {
    }

    static public void Read(Message a, out Defined.PnTimeInfo t)
    {
        // The eight time fields run from year down to milliSec, with dayOfYear read last.
        t = new Defined.PnTimeInfo();
        a.Read(out t.year);
        a.Read(out t.month);
        a.Read(out t.day);
        a.Read(out t.hour);
        a.Read(out t.min);
        a.Read(out t.sec);
        a.Read(out t.milliSec);
        a.Read(out t.dayOfYear);
    }

    static public void Write(Message a, Defined.MailboxInfo mw)
    {
    }

    static public void Read(Message a, out Defined.MailboxInfo mi)
    {
        mi = new Defined.MailboxInfo();
        a.Read(out mi.MID);
        a.Read(out mi.fromNick);
        a.Read(out mi.msgType);
        a.Read(out mi.gift);
        a.Read(out mi.value);
        // recvTime is a nested record parsed by its own overload after the five scalar mail
        // fields.
        Read(a, out mi.recvTime);
    }

    static public void Write(Message a, Defined.MailboxData wd)
    {
    }

    static public void Read(Message a, out Defined.MailboxData rd)
    {
        rd = new Defined.MailboxData();
        int length;
        // The list uses the same count-then-elements layout, with each element parsed by the
        // MailboxInfo reader.
        a.Read(out length);

        for (int i = 0; i < length; i++)
        {
            Defined.MailboxInfo info;
            Read(a, out info);
            rd.data.Add(info);
        }
    }

    static public void Write(Message a, Defined.UserPicInfo uw)
    {
    }

    static public void Read(Message a, out Defined.UserPicInfo ui)
    {
        ui = new Defined.UserPicInfo();
        a.Read(out ui.nickname);
        // Each entry is just a nickname followed by typeCard.
        a.Read(out ui.typeCard);
    }

    static public void Write(Message a, Defined.UserPicData ud)
    {
    }

    static public void Read(Message a, out Defined.UserPicData ud)
    {
        ud = new Defined.UserPicData();
        int length;
        // A count precedes the UserPicInfo records that follow.
        a.Read(out length);

        for (int i = 0; i < length; i++)
        {
            Defined.UserPicInfo info;
            Read(a, out info);
            ud.userPicInfos.Add(info);
        }
    }

    static public void Write(Message a, Defined.ScoreRankingInfo rw)
    {
    }

    static public void Read(Message a, out Defined.ScoreRankingInfo ri)
    {
        ri = new Defined.ScoreRankingInfo();
        // The seven fields come in this order: nickname, score, typeCard, rank, buddy, isOn,
        // accountID.
        a.Read(out ri.nickname);
        a.Read(out ri.score);
        a.Read(out ri.typeCard);
        a.Read(out ri.rank);
        a.Read(out ri.buddy);
        a.Read(out ri.isOn);
        a.Read(out ri.accountID);
    }

    static public void Write(Message a, Defined.RankingData rd)
    {
    }

    static public void Read(Message a, out Defined.RankingData rd)
    {
        rd = new Defined.RankingData();
        int length;
        // A count precedes the ScoreRankingInfo records.
        a.Read(out length);

        for (int i = 0; i < length; i++)
        {
            Defined.ScoreRankingInfo info;
            Read(a, out info);
            rd.infos.Add(info);
        }
    }

	static public void Write(Message a, Defined.XMLDataSet set)
	{
	}	

	static public void Read(Message a, out Defined.XMLDataSet set)
	{
        // Seventeen count-prefixed tables are read back to back in this order: maps, tankStatus,
        // dailyRewards, tanks, achieves, rPrice, rStatus, APCs, dropItems, activeSkill,
        // instanceBuffs, cards, shopResource, rPart, status, campains, apcStatus. An uncounted
        // config block follows them. A wrong count in one table shifts every table after it.
        set = new Defined.XMLDataSet();

		// MapTable 리딩
		int count;
		a.Read(out count);
		// A uint index compared with an int count promotes both to long. A negative count
		// therefore gives zero iterations instead of wrapping around.
		for (uint i = 0; i < count; i++)
		{
			MapTable.Item item = new MapTable.Item();

			// 대륙 인덱스
			a.Read(out item.index);

			// 타입
			a.Read(out item.type);

			// 종류
            byte category;
            a.Read(out category);
            // The category arrives as one byte and is cast with no range check. A byte that
            // matches no MapCategory member is kept as that raw number.
            item.category = (Defined.MapCategory)category;

            set.maps.Add(item);
        }

		// TankStatusTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
            TankStatusTable.Item item = new TankStatusTable.Item();

			// 유닛 인덱스
			a.Read(out item.index);

            // Each TankStatusTable row is an index followed by fourteen 16-bit shorts. They are
            // damage, armour, maxHP, moveSpeed, rotateSpeed, turretSpeed, turretRange,
            // elevationAngle, fireTime, cartridge, cartridgeFireTime, radarDistance, radioDistance
            // and weight, in that order.
            short value;

			// 유닛의 스테이터스 //////////////
			// 기본 DMG
			a.Read(out value);
            item.status.damage = value;

			// 방어력
			a.Read(out value);
            item.status.armour = value;

			// HP
			a.Read(out value);
            item.status.maxHP = value;

			// 이동 속도
			a.Read(out value);
            item.status.moveSpeed = value;

			// 회전 속도
			a.Read(out value);
            item.status.rotateSpeed = value;

			// 터렛 회전 속도
			a.Read(out value);
            item.status.turretSpeed = value;

			// 터렛 사정 거리
			a.Read(out value);
            item.status.turretRange = value;

			// 터렛 고각
			a.Read(out value);
            item.status.elevationAngle = value;

			// 포 재장전 시간
			a.Read(out value);
			item.status.fireTime = value;

            // 장탄수
            a.Read(out value);
            item.status.cartridge = value;

            // 장전 시간
            a.Read(out value);
            item.status.cartridgeFireTime = value;

			// 레이다 탐색 거리
			a.Read(out value);
            item.status.radarDistance = value;

            // 무전기 탐색 거리
            a.Read(out value);
            item.status.radioDistance = value;

			// 무게
			a.Read(out value);
			item.status.weight = value;

            set.tankStatus.Add(item);
        }

		// DailyRewardTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			DailyRewardTable.Item item = new DailyRewardTable.Item();

			// 날짜
			byte value;
            // A daily reward is a date byte, a type byte cast to DailyReward, and a short amount,
            // so each row is four bytes wide.
            a.Read(out value);
			item.date = value;

			// 아이템의 종류
			a.Read(out value);
			item.type = (Defined.DailyReward)value;

			// 아이템의 수량
			short amount;
			a.Read(out amount);
			item.value = amount;

            set.dailyRewards.Add(item);
        }

		// TankTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			TankTable.Item item = new TankTable.Item();

			// 전차 인덱스
			a.Read(out item.index);

			// 전차 종류
			a.Read(out item.type);

			// 연료
			byte value;
			// The byte local is reused for oil, point, maxLevel, rank, mass and buyType. index,
			// type, price and bulletType are read with their fields' own types.
			a.Read(out value);
			item.oil = value;

			// 포인트
			a.Read(out value);
            item.point = value;

            // 50/60 전차 카드 가격
            a.Read(out item.price);

			// 레벨제한
			a.Read(out value);
			item.maxLevel = value;

            // 발사체 타입
            a.Read(out item.bulletType);

            // 크기
            string size;
			a.Read(out size);
			// Size letters map as follows: S gives 0, M gives 1, and any other string gives 2. For
			// example, L becomes ActiveSize 2.
			item.size = (Defined.ActiveSize)(size == "M" ? 1 : (size == "S" ? 0 : 2));

			// 국가
			string nation;
			a.Read(out nation);
			// nation must spell the name of a Nation member. Otherwise Enum.Parse throws
			// ArgumentException and the rest of the data set is never read.
			item.nation = (Defined.Nation)System.Enum.Parse(typeof(Defined.Nation), nation);

			// 계급
			a.Read(out value);
			item.rank = (Defined.TankRank)value;

			// 50/60 전차 무게
			a.Read(out value);
			item.mass = value;

            // 50/60 전차 구입경로
            a.Read(out value);
            item.buyType = (Defined.TankBuyType)value;

            set.tanks.Add(item);
        }

		// AchieveTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			AchieveTable.Item item = new AchieveTable.Item();

			// 도전과제 인덱스
			a.Read(out item.index);

            // set, index
            short value;
            // One short packs two numbers: the hundreds become set and the remainder becomes
            // index. For example, 1203 gives set 12 and index 3.
            a.Read(out value);
            item.setInfo.set = value / 100;
            item.setInfo.index = value % 100;
            a.Read(out item.type);

			// 보상 종류
			byte rewardType;
			a.Read(out rewardType);
			item.rewardType = (Defined.AchieveRewardType)rewardType;

			// 보상 수치
			a.Read(out item.rewardValue);

			a.Read(out item.desc);

			// 도전과제 종류
			byte category;
			a.Read(out category);
			item.category = (Defined.AchieveCategory)category;

			// 도전과제 수치
			a.Read(out item.value);

			// 도전과제 목표 수치
			a.Read(out item.target);

			// 도전과제 설명
			a.Read(out item.desc);

            // 활성화 여부
            a.Read(out item.isOn);

            set.achieves.Add(item);
        }

		// ReinforcePriceTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			ReinforcePriceTable.Item item = new ReinforcePriceTable.Item();

			// 계급
			byte value;
			// A price row mixes widths. rank, level, metal1, metal2 and chance are bytes, while
			// metalValue1, metalValue2, gold and gem are shorts read through the reused cost
			// local.
			a.Read(out value);
			item.rank = (Defined.TankRank)value;

			// 강화레벨
			a.Read(out value);
			item.level = value;

			// 강화 주재료
			a.Read(out value);
			item.metal1 = (Defined.Metal)value;

			// 주재료 비용
            short cost;
            a.Read(out cost);
            item.metalValue1 = cost;

			// 강화 보조재료
			a.Read(out value);
			item.metal2 = (Defined.Metal)value;

			// 보조재료 비용
            a.Read(out cost);
            item.metalValue2 = cost;

            // 소비 신무기개발 자금
            a.Read(out cost);
            item.gold = cost;

            // 소비 구리선 쿠폰
            a.Read(out cost);
            item.gem = cost;

			// 출고 확률
			a.Read(out value);
			item.chance = value;

            set.rPrice.Add(item);
        }

		// ReinforceTable 리딩
		a.Read(out count);
        // Status
        ReinforceTable.Item reinforce = null;
        ReinforceTable.PartItem part = null;

        // Rows arrive flat, one part per row, and are grouped by index. Consecutive rows with the
        // same index fill one ReinforceTable.Item, and a new index closes the current item and
        // opens another. For example, indexes 1, 1, 2 produce two items, with two parts and one
        // part. An index that reappears later starts a separate item.
        for (int i = 0; i < count; i++)
        {
            int index = 0;
            // 강화정보 인덱스
            a.Read(out index);
            if (reinforce == null)
            {
                reinforce = new ReinforceTable.Item();
                reinforce.index = index;
            }
            else if( index != reinforce.index)
            {
                set.rStatus.Add(reinforce);

                reinforce = new ReinforceTable.Item();
                reinforce.index = index;
            }

			byte value;
            a.Read(out value);

            // Each row becomes a new PartItem whose part type comes from the byte just read. The
            // same fourteen shorts as a TankStatusTable row follow, in the same order.
            part = new ReinforceTable.PartItem();
            part.type = (ReinforceTable.Parts)value;
            short stum;

            // 유닛의 스테이터스 //////////////
            // 기본 DMG
            a.Read(out stum);
            part.status.damage = stum;

            // 방어력
            a.Read(out stum);
            part.status.armour = stum;

            // HP
            a.Read(out stum);
            part.status.maxHP = stum;

            // 이동 속도
            a.Read(out stum);
            part.status.moveSpeed = stum;

            // 회전 속도
            a.Read(out stum);
            part.status.rotateSpeed = stum;

            // 터렛 회전 속도
            a.Read(out stum);
            part.status.turretSpeed = stum;

            // 터렛 사정 거리
            a.Read(out stum);
            part.status.turretRange = stum;

			// 터렛 고각
			a.Read(out stum);
            part.status.elevationAngle = stum;

			// 포 재장전 시간
			a.Read(out stum);
			part.status.fireTime = stum;

			// 장탄수
			a.Read(out stum);
            part.status.cartridge = stum;

            // 장전 시간
            a.Read(out stum);
            part.status.cartridgeFireTime = stum;

			// 레이다 탐색 거리
			a.Read(out stum);
            part.status.radarDistance = stum;

            // 무전기 탐색 거리
            a.Read(out stum);
            part.status.radioDistance = stum;

			// 무게
			a.Read(out stum);
			part.status.weight = stum;

            reinforce.items.Add(part);
        }

        // The last open item is added only after the loop, because the index-change check inside
        // the loop never fires for the final group.
        set.rStatus.Add(reinforce);

        // APCTable 리딩
        a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			APCTable.Item item = new APCTable.Item();

			// 유닛 인덱스
			a.Read(out item.index);

			// 유닛 종류
			a.Read(out item.type);

			// 무게
			byte value;
			// An APC row is an index and type, then a mass byte and a reward byte cast to
			// APCReward.
			a.Read(out value);
			item.mass = value;

            // 보상재화 종류
            a.Read(out value);
            item.reward = (Defined.APCReward)value;

            set.APCs.Add(item);
        }

		// DropItemTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			DropItemTable.Item item = new DropItemTable.Item();

			// 드랍 타입
			byte value;
			// A drop row is type, set and rate as bytes, a short value, then from and to bytes
			// that bound its range.
			a.Read(out value);
			item.type = (Defined.DropItemType)value;

			// 필드 타입
			a.Read(out value);
			item.set = value;

			// 드랍 확률
			a.Read(out value);
			item.rate = value;

			// 드랍 수량
			short amount;
			a.Read(out amount);
			item.value = amount;

			// 드랍 구간 from
			a.Read(out value);
			item.from = value;

			// 드랍 구간 to
			a.Read(out value);
			item.to = value;

            set.dropItems.Add(item);
        }

		// ActiveSkillTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			ActiveSkillTable.Item item = new ActiveSkillTable.Item();

			// 액티브 스킬 인덱스
			a.Read(out item.index);

			// 분류
			a.Read(out item.type);

			// 소모 포인트
			short value;
			// The short local is reused for point, value and price. image, the skillType byte and
			// coolTime follow.
			a.Read(out value);
			item.point = value;

            // 스킬 파워
            a.Read(out value);
            item.value = value;

            // 지급 코스트
            a.Read(out value);
            item.price = value;

            // 이미지
            a.Read(out item.image);

			// 스킬타입
			byte type;
			a.Read(out type);
			item.skillType = (Defined.ActiveSkillType)type;

			// 쿨타임
			a.Read(out item.coolTime);

            set.activeSkill.Add(item);
        }

		// InstanceBuffTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			InstanceBuffTable.Item item = new InstanceBuffTable.Item();

			// 인덱스
			a.Read(out item.index);

			// 버프 타입
			byte buffType;
			// A buff row is an index, a type byte cast to BuffType, then value and time read with
			// their fields' own types.
			a.Read(out buffType);
			item.type = (Defined.BuffType)buffType;

			// 버프 값
			a.Read(out item.value);

			// 버프 시간
			a.Read(out item.time);

            set.instanceBuffs.Add(item);
        }

		// CardTable 리딩
		a.Read(out count);
		for (uint i = 0; i < count; i++)
		{
			CardTable.Item item = new CardTable.Item();

			// 카드 인덱스
			a.Read(out item.index);

            // 카드 종류
            a.Read(out item.type);

			// 국가 종류
			string nation;
			a.Read(out nation);
			// This is the same name-to-enum conversion as in the tank table, and an unknown nation
			// name throws here too.
			item.nation = (Defined.Nation)System.Enum.Parse(typeof(Defined.Nation), nation);

			// 성별
			a.Read(out item.sex);

            set.cards.Add(item);
        }

        // Shop resources follow the card table with the same count prefix. Each row is index, a
        // page byte, value, a priceType byte, price and isHot.
        a.Read(out count);
        for (uint i = 0; i < count; i++)
        {
            ShopResourceTable.Item item = new ShopResourceTable.Item();

            a.Read(out item.index);

            byte page;
            a.Read(out page);
            item.page = (Defined.ShopResourcePage)page;

            a.Read(out item.value);

            byte priceType;
            a.Read(out priceType);
            item.priceType = (Defined.ShopResourcePriceType)priceType;

            a.Read(out item.price);

            a.Read(out item.isHot);

            set.shopResource.Add(item);
        }

		a.Read(out count);
		// Each reinforce part row is an index, a byte cast to the ReinforceTable.Parts enum used
		// by the grouped status rows above, and an image.
		for (int i = 0; i < count; i++)
		{
			ReinforcePartTable.Item item = new ReinforcePartTable.Item();

			a.Read(out item.index);


			byte type;
			a.Read(out type);
			item.type = (ReinforceTable.Parts)type;

			a.Read(out item.image);

			set.rPart.Add(item);
		}

        a.Read(out count);
        // A status row carries only an index and a type.
        for (uint i = 0; i < count; i++)
        {
            StatusTable.Item item = new StatusTable.Item();
            a.Read(out item.index);
            a.Read(out item.type);

            set.status.Add(item);
        }

        a.Read(out count);
        // A campaign row is map, six rank fields B through G, introKey and timeLimit.
        for (uint i = 0; i < count; i++)
        {
            CampainInfoTable.Item item = new CampainInfoTable.Item();
            a.Read(out item.map);
            a.Read(out item.rankB);
            a.Read(out item.rankC);
            a.Read(out item.rankD);
            a.Read(out item.rankE);
            a.Read(out item.rankF);
            a.Read(out item.rankG);
            a.Read(out item.introKey);
            a.Read(out item.timeLimit);

            set.campains.Add(item);
        }

        a.Read(out count);
        for (uint i = 0; i < count; i++)
        {
            APCStatusTable.Item item = new APCStatusTable.Item();

            // 전차의 종류
            a.Read(out item.type);

            int statusCount;
            // Each APC status row carries its own inner count, and each inner entry becomes one
            // status stored under a tank rank. For example, statusCount 2 yields two rank-keyed
            // statuses for that type.
            a.Read(out statusCount);
            for (int j = 0; j < statusCount; j++)
            {
                Defined.Status status = new Defined.Status();

                // These entries use eleven shorts, damage through cartridgeFireTime. Unlike the
                // tank rows, radarDistance, radioDistance and weight are not sent here.
                short value;

                // 유닛의 스테이터스 //////////////
                // 기본 DMG
                a.Read(out value);
                status.damage = value;

                // 방어력
                a.Read(out value);
                status.armour = value;

                // HP
                a.Read(out value);
                status.maxHP = value;

                // 이동 속도
                a.Read(out value);
                status.moveSpeed = value;

                // 회전 속도
                a.Read(out value);
                status.rotateSpeed = value;

                // 터렛 회전 속도
                a.Read(out value);
                status.turretSpeed = value;

                // 터렛 사정 거리
                a.Read(out value);
                status.turretRange = value;

                // 터렛 고각
                a.Read(out value);
                status.elevationAngle = value;

				// 포 재장전 시간
				a.Read(out value);
				status.fireTime = value;

				// 장탄수
				a.Read(out value);
                status.cartridge = value;

                // 장전 시간
                a.Read(out value);
                status.cartridgeFireTime = value;

				// 35/50/59 전차의 계급 종류
				byte rank;
				// The rank byte comes after the stats, not before, and becomes the key under which
				// this status is stored.
				a.Read(out rank);
				item.status.Add((Defined.TankRank)rank, status);
            }

            set.apcStatus.Add(item);
        }

        // The eleven config values have no count prefix and are the last data read from the
        // message.
        a.Read(out set.config.controlDiffHorizontal);
        a.Read(out set.config.controlDiffVertical);
        a.Read(out set.config.camInitDistance);
        a.Read(out set.config.camInitElevationAngle);
        a.Read(out set.config.camInitTraverseAngle);
        a.Read(out set.config.camInitLookAtDistance);
        a.Read(out set.config.maxLoadingImage);
        a.Read(out set.config.maxLoadingLabel);
        a.Read(out set.config.ingameAPCRewardCopperChance);
        a.Read(out set.config.ingameAPCRewardIronChance);
        a.Read(out set.config.minFireTime);
    }

    static public void Write(Message a, Defined.LocalData data)
	{
	}

    static public void Read(Message a, out Defined.LocalData data)
    {
        data = new Defined.LocalData();
        int count = 0;
        // The gem price list is a count followed by index and value pairs.
        a.Read(out count);
        for (int i = 0; i < count; i++)
        {
            GemPriceTable.Item item = new GemPriceTable.Item();
            a.Read(out item.index);
            a.Read(out item.value);

            data.gemPrice.Add(item);
        }
    }

    static public void Write(Message a, Defined.PurchaseInfo purchase)
    {
        // Ten purchase fields are written in a fixed order, from packageName to originalJson. The
        // receiving side has to read them in that same order.
        a.Write(purchase.packageName);
        a.Write(purchase.orderId);
        a.Write(purchase.productId);
        a.Write(purchase.developerPayload);
        a.Write(purchase.type);
        a.Write(purchase.purchaseTime);
        a.Write(purchase.purchaseState);
        a.Write(purchase.purchaseToken);
        a.Write(purchase.signature);
        a.Write(purchase.originalJson);
    }
    static public void Read(Message a, out Defined.PurchaseInfo p)
    {
        p = new Defined.PurchaseInfo();
    }

    static public void Write(Message a, Defined.WaveData wData)
    {
    }

    static public void Read(Message a, out Defined.WaveData wData)
    {
        wData = new Defined.WaveData();

        int waveCount;
        // Waves come first as a count-prefixed list. Then follow gold, metal through its own
        // reader, isShowReward and isBomb.
        a.Read(out waveCount);

        for (int i = 0; i < waveCount; i++)
        {
            Defined.WaveInfo wave;
            Read(a, out wave);
            wData.waves.Add(wave);
        }

        a.Read(out wData.gold);
        Read(a, out wData.metal);
        a.Read(out wData.isShowReward);
        a.Read(out wData.isBomb);
    }

    static public void Write(Message a, Defined.WaveInfo w)
    {
    }

    static public void Read(Message a, out Defined.WaveInfo w)
    {
        w = new Defined.WaveInfo();

        byte category;
        // A wave is a category byte, then type, count, modulus and genGroup, then a rank byte cast
        // to TankRank with no range check.
        a.Read(out category);
        w.category = (Defined.WaveCategory) category;

        a.Read(out w.type);

        a.Read(out w.count);

        a.Read(out w.modulus);

        a.Read(out w.genGroup);

        byte rank;
        a.Read(out rank);
        w.rank = (Defined.TankRank)rank;
    }

    #endregion
}
