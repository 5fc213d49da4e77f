// ServerData: the client's copy of the player's data, filled from S2C UserInfo and updates.
using System.Collections.Generic;
using UnityEngine;
using Nettention.Proud;

/// <summary>
/// Holds the client's player state in a single instance, created on the first read of the instance
/// property. SetUserInfo overwrites the scalar fields and swaps in the payload's own list and
/// dictionary objects, which the lookup and removal helpers then search. Fields it leaves out, such
/// as the room, invite, notice and mail values, keep what they held before.
/// </summary>
public class ServerData
{
	private static ServerData s_instance;
	public static ServerData instance {
		get {
			if (s_instance == null)
				s_instance = new ServerData();
			return s_instance;
		}
	}

	public string nickName = string.Empty;
	public int gold;
	public int cash;
	public int rank;
	public int oil;
	public int oilMax;
	public int oilAddSec;
	public long lastOilTime;
	public int lastTank;
	public Defined.TankRank tankRank = Defined.TankRank.G;
	public Defined.MetalInfo metal;
	public Defined.AchieveData achieveData = new Defined.AchieveData();
	public List<int> achieves = new List<int>();
	public List<Defined.CardInfo> cards = new List<Defined.CardInfo>();
	public List<Defined.TankInfo> tanks = new List<Defined.TankInfo>();
	public List<Defined.FriendInfo> friends = new List<Defined.FriendInfo>();
	public Dictionary<int, int> recodes = new Dictionary<int, int>();
	public Dictionary<HostID, Defined.RoomChatData> roomChat = new Dictionary<HostID, Defined.RoomChatData>();
	public Defined.NoticeData notice = new Defined.NoticeData();
	public bool isReadyNotice;
	public Defined.PremiumServiceInfo premiumServiceInfo;
	public bool isShowPremiumService;
	public bool isBuyStarterKit;
	public bool isBuyOilMax10;
	public bool isClearTutorial;
	public bool isNewInviteGame;
	public int roomTimer = -1;
	public int selectSkill = -1;
	public int mailCount;
	// Rooms the player is invited to (UpdateInviteRoomInfo).
	public List<Defined.InviteInfo> inviteRooms = new List<Defined.InviteInfo>();
	// Maps open to play (isPlayableMap) and packages bought (IsBoughtTankPackage).
	public List<int> maps = new List<int>();
	public List<int> productBuys = new List<int>();

	// Copies the UserInfo payload; some fields change name or type on the way.
	public void SetUserInfo(Defined.ServerData data) {
		// A null nickname becomes the empty string, so nickName is never null after this call.
		nickName = data.nickname ?? string.Empty;
		gold = data.gold;
		cash = data.cash;
		rank = data.rank;
		lastTank = data.lastTank;
		// The cast accepts any int, including values that match no TankRank member.
		tankRank = (Defined.TankRank)data.tankRank;
		oil = data.oil;
		oilMax = data.oilMax;
		oilAddSec = data.oilAddSec;
		lastOilTime = data.lastOilTime;
		metal = data.metal;
		isBuyStarterKit = data.isBuyStarterKit;
		isBuyOilMax10 = data.isBuy10OilMax;
		isClearTutorial = data.isClearTutorial;
		// These assignments share the payload's collections rather than copying them, so
		// RemoveCardInfo also changes data.cards; a null list in the payload makes the matching
		// lookup below throw.
		tanks = data.tanks;
		cards = data.cards;
		achieves = data.achieves;
		maps = data.maps;
		achieveData = data.achieveData;
		friends = data.friends;
		productBuys = data.productBuys;
		recodes = data.recodes;
	}

	public bool isPlayableMap(int mapIndex) {
		return maps.Contains(mapIndex);
	}

	public bool IsBoughtTankPackage(int product) {
		return productBuys.Contains(product);
	}

	public Defined.TankInfo GetTankInfo(int tankIndex) {
		// Matches on the tank's type field and returns the first hit, or the default TankInfo when
		// none matches.
		return tanks.Find(t => t.type == tankIndex);
	}

	public Defined.FriendInfo GetFriendInfo(string nickname) {
		return friends.Find(f => f.nickname == nickname);
	}

	public void RemoveCardInfo(System.Guid guid) {
		// Removes every card carrying this guid; an unknown guid leaves the list unchanged.
		cards.RemoveAll(c => c.guid == guid);
	}
}
