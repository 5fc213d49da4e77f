/*
 * Declares the client's receiving side for server calls: each message has a name constant, a
 * delegate type fixing the values its handler gets, and a static slot for that handler. Every
 * delegate takes the sending HostID and the call's RmiContext first, then the message's own values
 * in a set order. The handler slots and the two invocation hooks are static and start as null.
 * They are therefore shared by every Stub instance and hold nothing until game code assigns them.
 * The class derives from ProudNet's RmiStub, and the two hook fields use that base class's hook
 * delegate types.
 */
using System.Runtime.Serialization.Formatters.Binary;
using Nettention.Proud;
using UnityEngine;
namespace S2C
{
internal partial class Stub : RmiStub
{
/// <summary>
/// Each name is a const, so its text is copied into every use at compile time. Every text equals
/// its constant's suffix, one for one; for example, RmiName_VersionReq holds "VersionReq".
/// </summary>
const string RmiName_VersionReq = "VersionReq";
const string RmiName_JoinResult = "JoinResult";
const string RmiName_LoginResult = "LoginResult";
const string RmiName_UserInfo = "UserInfo";
const string RmiName_UserInfoFail = "UserInfoFail";
const string RmiName_Matching = "Matching";
const string RmiName_CancelMatching = "CancelMatching";
const string RmiName_RoomInfo = "RoomInfo";
const string RmiName_RoomAIInfo = "RoomAIInfo";
const string RmiName_ChangeRoomInfo = "ChangeRoomInfo";
const string RmiName_ChangeRoomMap = "ChangeRoomMap";
const string RmiName_ChangeRoomAIRank = "ChangeRoomAIRank";
const string RmiName_RoomMemberInfo = "RoomMemberInfo";
const string RmiName_RoomMemberSkill = "RoomMemberSkill";
const string RmiName_SetIdentifier = "SetIdentifier";
const string RmiName_LeaveRoom = "LeaveRoom";
const string RmiName_Ready = "Ready";
const string RmiName_CancelReady = "CancelReady";
const string RmiName_StartMatch = "StartMatch";
const string RmiName_LoadComplete = "LoadComplete";
const string RmiName_PlayMatch = "PlayMatch";
const string RmiName_Dead = "Dead";
const string RmiName_AIDead = "AIDead";
const string RmiName_Regen = "Regen";
const string RmiName_ResultMatch = "ResultMatch";
const string RmiName_IngameBroadcastMessage = "IngameBroadcastMessage";
const string RmiName_DailyReward = "DailyReward";
const string RmiName_UpdateOil = "UpdateOil";
const string RmiName_UpdateOilMax = "UpdateOilMax";
const string RmiName_UpdateGold = "UpdateGold";
const string RmiName_UpdateRank = "UpdateRank";
const string RmiName_UpdateCash = "UpdateCash";
const string RmiName_UpdateTankRank = "UpdateTankRank";
const string RmiName_UpdateNickname = "UpdateNickname";
const string RmiName_UpdateTankCommand = "UpdateTankCommand";
const string RmiName_UpdateMetal = "UpdateMetal";
const string RmiName_UpdateMap = "UpdateMap";
const string RmiName_UpdateFriendInfo = "UpdateFriendInfo";
const string RmiName_CancelTankCommand = "CancelTankCommand";
const string RmiName_CreateCard = "CreateCard";
const string RmiName_CancelCreateCard = "CancelCreateCard";
const string RmiName_UpdateTankCrewChange = "UpdateTankCrewChange";
const string RmiName_CancelTankCrewChange = "CancelTankCrewChange";
const string RmiName_AchieveComplete = "AchieveComplete";
const string RmiName_UpdateBuyShopResource = "UpdateBuyShopResource";
const string RmiName_CancelBuyShopResource = "CancelBuyShopResource";
const string RmiName_FailedTankPartReinforce = "FailedTankPartReinforce";
const string RmiName_SuccessSellCard = "SuccessSellCard";
const string RmiName_CancelSellCard = "CancelSellCard";
const string RmiName_UpdateNoticeData = "UpdateNoticeData";
const string RmiName_SuccessBuyStarterKit = "SuccessBuyStarterKit";
const string RmiName_CancelBuyStarterKit = "CancelBuyStarterKit";
const string RmiName_UpdateAIPlayer = "UpdateAIPlayer";
const string RmiName_UpdateAIIdentifier = "UpdateAIIdentifier";
const string RmiName_UpdateAIInfo = "UpdateAIInfo";
const string RmiName_UpdateWaveInfo = "UpdateWaveInfo";
const string RmiName_ResultVerify = "ResultVerify";
const string RmiName_UpdateRankingData = "UpdateRankingData";
const string RmiName_UpdateRankingUser = "UpdateRankingUser";
const string RmiName_UpdateRankingFriends = "UpdateRankingFriends";
const string RmiName_NotifyMemberLeave = "NotifyMemberLeave";
const string RmiName_UpdateMailbox = "UpdateMailbox";
const string RmiName_UpdateSearchID = "UpdateSearchID";
const string RmiName_UpdateAddFriend = "UpdateAddFriend";
const string RmiName_UpdateRemoveFriend = "UpdateRemoveFriend";
const string RmiName_UpdateRankingOtherPlayer = "UpdateRankingOtherPlayer";
const string RmiName_UpdateSetNewPassword = "UpdateSetNewPassword";
const string RmiName_UpdateMailCount = "UpdateMailCount";
const string RmiName_UpdatePremiumService = "UpdatePremiumService";
const string RmiName_UpdateMyFriendOnServer = "UpdateMyFriendOnServer";
const string RmiName_UpdateResultDuplicateLogin = "UpdateResultDuplicateLogin";
const string RmiName_UpdateTutorialReward = "UpdateTutorialReward";
const string RmiName_SendInviteMessage = "SendInviteMessage";
const string RmiName_UpdateInviteRoomInfo = "UpdateInviteRoomInfo";
const string RmiName_FaildJoinInivteRoom = "FaildJoinInivteRoom";
const string RmiName_UpdateProductBuys = "UpdateProductBuys";
const string RmiName_UpdateRecodeData = "UpdateRecodeData";
const string RmiName_UpdateRaidTimeLimit = "UpdateRaidTimeLimit";
const string RmiName_FailedDeleteFriend = "FailedDeleteFriend";
/// <summary>
/// Aliases the first name in the list, so it equals "VersionReq". It does not follow the list order
/// by itself, so if another message is put ahead of VersionReq, this line has to change with it.
/// </summary>
const string RmiName_First = RmiName_VersionReq;
/// <summary>
/// Uses the hook delegate types declared by the base RmiStub. Being static, one assignment affects
/// all Stub instances in the process.
/// </summary>
static Nettention.Proud.RmiStub.AfterRmiInvocationDelegate s_afterRmiInvocationDelegate;
static Nettention.Proud.RmiStub.BeforeRmiInvocationDelegate s_beforeRmiInvocationDelegate;
/// <summary>
/// For VersionReq, the values after the two standard parameters are an id string and a version
/// string.
/// </summary>
public delegate void VersionReqDelegate(
HostID remote,
RmiContext rmiContext,
string id,
string version);
/// <summary>
/// Handler slots are static and start as null. Calling a null delegate throws
/// NullReferenceException, so a slot must be assigned or checked before it is invoked. Plain
/// assignment replaces any earlier handler, while += chains another handler onto it.
/// </summary>
static VersionReqDelegate s_VersionReqDelegate = null;
public delegate void JoinResultDelegate(
HostID remote,
RmiContext rmiContext,
bool success,
string reason,
string version);
static JoinResultDelegate s_JoinResultDelegate = null;
/// <summary>
/// The openID, token and gameID strings are parameters whether success is true or false; the
/// delegate type itself sets no condition tying them to the flag.
/// </summary>
public delegate void LoginResultDelegate(
HostID remote,
RmiContext rmiContext,
bool success,
string reason,
string openID,
string token,
string gameID);
static LoginResultDelegate s_LoginResultDelegate = null;
/// <summary>
/// Carries 31 values after the two standard ones, mixing loadout, record, progress and version
/// data. Every parameter is positional, so a handler must list them in exactly this order with
/// these types. For example, oilTime is long while exp and maxExp are int.
/// </summary>
public delegate void UserInfoDelegate(
HostID remote,
RmiContext rmiContext,
int userKey,
int slot0TankID,
int slot1TankID,
int slot2TankID,
int[] commanderArray,
int[] slot0PartArray,
int[] slot1PartArray,
int[] slot2PartArray,
int[] gunnerArray,
int[] driverArray,
long oilTime,
int win,
int draw,
int lose,
int disconnect,
int killDeath,
int iLevel,
string currentVersion,
string requestVersion,
int gameMode,
int tankType,
int achieveType,
int openWaveLevel,
int clearWaveLevel,
int exp,
int maxExp,
bool duplicateLogin,
int exactMatchingSeconds,
int matchingTimeLimitSeconds,
bool isPlayTutorial,
int powerPoint);
static UserInfoDelegate s_UserInfoDelegate = null;
/// <summary>
/// Takes the same currentVersion and requestVersion strings as UserInfo, so version data reaches a
/// handler on both the success and the failure path.
/// </summary>
public delegate void UserInfoFailDelegate(
HostID remote,
RmiContext rmiContext,
int failType,
string currentVersion,
string requestVersion,
bool isBlockDataState,
bool isForceUpdate);
static UserInfoFailDelegate s_UserInfoFailDelegate = null;
/// <summary>
/// Carries 34 values. Unlike UserInfo, it adds the three per-slot crew arrays and a nickname, and
/// it has no oilTime or version strings.
/// </summary>
public delegate void MatchingDelegate(
HostID remote,
RmiContext rmiContext,
int userKey,
int bestRank,
int tankRank,
string tankName,
int tankMaxHealth,
int tankMaxSpeed,
int tankCommandMin,
int tankCommandMax,
int tankCommand,
int slot0TankID,
int slot1TankID,
int slot2TankID,
int[] commanderArray,
int[] slot0PartArray,
int[] slot1PartArray,
int[] slot2PartArray,
int[] gunnerArray,
int[] driverArray,
int[] slot0CrewArray,
int[] slot1CrewArray,
int[] slot2CrewArray,
int gameMode,
int matchingType,
int tankType,
int order,
int totalMemberCount,
int killDeath,
int win,
int draw,
int lose,
int iLevel,
int openWaveLevel,
int clearWaveLevel,
string nickname);
static MatchingDelegate s_MatchingDelegate = null;
/// <summary>
/// A delegate with only remote and rmiContext carries no values, so the arrival of the call is the
/// whole message. ChangeRoomInfo, LeaveRoom, Ready, CancelReady, LoadComplete and several Cancel
/// and Failed messages share this shape. They are still separate types, so an instance of one
/// cannot be stored in another's slot, though one method with this signature can be wrapped in any
/// of them.
/// </summary>
public delegate void CancelMatchingDelegate(
HostID remote,
RmiContext rmiContext);
static CancelMatchingDelegate s_CancelMatchingDelegate = null;
public delegate void RoomInfoDelegate(
HostID remote,
RmiContext rmiContext,
int memberCount);
static RoomInfoDelegate s_RoomInfoDelegate = null;
/// <summary>
/// Carries aiRank and mapID together, while ChangeRoomMap and ChangeRoomAIRank below each carry one
/// of the two alone.
/// </summary>
public delegate void RoomAIInfoDelegate(
HostID remote,
RmiContext rmiContext,
int aiRank,
int mapID);
static RoomAIInfoDelegate s_RoomAIInfoDelegate = null;
public delegate void ChangeRoomInfoDelegate(
HostID remote,
RmiContext rmiContext);
static ChangeRoomInfoDelegate s_ChangeRoomInfoDelegate = null;
public delegate void ChangeRoomMapDelegate(
HostID remote,
RmiContext rmiContext,
int mapID);
static ChangeRoomMapDelegate s_ChangeRoomMapDelegate = null;
public delegate void ChangeRoomAIRankDelegate(
HostID remote,
RmiContext rmiContext,
int aiRank);
static ChangeRoomAIRankDelegate s_ChangeRoomAIRankDelegate = null;
/// <summary>
/// Holds the same loadout and crew arrays as Matching, but a handler cannot be shared between the
/// two. Here totalMemberCount follows userKey, and bestRank, tankRank and tankName come after the
/// crew arrays. tankMaxHealth follows tankCommandMax, and tankCommandMin and tankCommand are
/// absent.
/// </summary>
public delegate void RoomMemberInfoDelegate(
HostID remote,
RmiContext rmiContext,
int userKey,
int totalMemberCount,
int slot0TankID,
int slot1TankID,
int slot2TankID,
int[] commanderArray,
int[] slot0PartArray,
int[] slot1PartArray,
int[] slot2PartArray,
int[] gunnerArray,
int[] driverArray,
int[] slot0CrewArray,
int[] slot1CrewArray,
int[] slot2CrewArray,
int bestRank,
int tankRank,
string tankName,
int tankCommandMax,
int tankMaxHealth,
int tankMaxSpeed,
int win,
int draw,
int lose,
int killDeath,
int iLevel,
int openWaveLevel,
int clearWaveLevel,
string nickname);
static RoomMemberInfoDelegate s_RoomMemberInfoDelegate = null;
/// <summary>
/// The four skill values arrive here as burst, cobra, panther, mp250EX. Regen sends matching values
/// as mp250Ex, cobra, panther, burst after an extra mpSkillLevel, so code that copies one into the
/// other must pair them by name, not by position.
/// </summary>
public delegate void RoomMemberSkillDelegate(
HostID remote,
RmiContext rmiContext,
int burstSkill,
int cobraSkill,
int pantherSkill,
int mp250EXSkill);
static RoomMemberSkillDelegate s_RoomMemberSkillDelegate = null;
/// <summary>
/// identifier is an int here, as in Dead and Regen.
/// </summary>
public delegate void SetIdentifierDelegate(
HostID remote,
RmiContext rmiContext,
int identifier);
static SetIdentifierDelegate s_SetIdentifierDelegate = null;
public delegate void LeaveRoomDelegate(
HostID remote,
RmiContext rmiContext);
static LeaveRoomDelegate s_LeaveRoomDelegate = null;
public delegate void ReadyDelegate(
HostID remote,
RmiContext rmiContext);
static ReadyDelegate s_ReadyDelegate = null;
public delegate void CancelReadyDelegate(
HostID remote,
RmiContext rmiContext);
static CancelReadyDelegate s_CancelReadyDelegate = null;
/// <summary>
/// cooldownArray is an int array whose length the type does not fix, so a handler that indexes it
/// needs to check Length first.
/// </summary>
public delegate void StartMatchDelegate(
HostID remote,
RmiContext rmiContext,
bool AddPowerLevel,
int[] cooldownArray);
static StartMatchDelegate s_StartMatchDelegate = null;
public delegate void LoadCompleteDelegate(
HostID remote,
RmiContext rmiContext);
static LoadCompleteDelegate s_LoadCompleteDelegate = null;
/// <summary>
/// hostUserKey has the same int type as the userKey values in UserInfo, Matching and
/// RoomMemberInfo, so it can be compared with them directly.
/// </summary>
public delegate void PlayMatchDelegate(
HostID remote,
RmiContext rmiContext,
int hostUserKey);
static PlayMatchDelegate s_PlayMatchDelegate = null;
/// <summary>
/// Both the killer and the player who died are given by int identifiers, followed by three count
/// values. AIDead instead identifies the fallen unit by waveLevel and aiIndex, with only the killer
/// given as an identifier.
/// </summary>
public delegate void DeadDelegate(
HostID remote,
RmiContext rmiContext,
int killerIdentifier,
int deadIdentifier,
int preKillCount,
int preDeathCount,
int preMpAssistCount);
static DeadDelegate s_DeadDelegate = null;
public delegate void AIDeadDelegate(
HostID remote,
RmiContext rmiContext,
int waveLevel,
int aiIndex,
int killerIdentifier,
int preKillCount,
int preDeathCount,
int preMpAssistCount);
static AIDeadDelegate s_AIDeadDelegate = null;
public delegate void RegenDelegate(
HostID remote,
RmiContext rmiContext,
int identifier,
int mpSkillLevel,
int mp250ExLevel,
int cobraSkillLevel,
int pantherSkillLevel,
int burstSkillLevel);
static RegenDelegate s_RegenDelegate = null;
/// <summary>
/// The whole result arrives as one int array of unfixed length; the delegate type does not name its
/// entries.
/// </summary>
public delegate void ResultMatchDelegate(
HostID remote,
RmiContext rmiContext,
int[] exArray);
static ResultMatchDelegate s_ResultMatchDelegate = null;
/// <summary>
/// The payload is a single JSON string, so any parsing, and handling of malformed text, falls to
/// the handler. UpdateRaidTimeLimit below passes its timeJson the same way.
/// </summary>
public delegate void IngameBroadcastMessageDelegate(
HostID remote,
RmiContext rmiContext,
string jsonMsg);
static IngameBroadcastMessageDelegate s_IngameBroadcastMessageDelegate = null;
/// <summary>
/// gold is an int here while UpdateGold passes long. Adding this value to a long total widens it
/// without loss, but the reverse narrowing would need a cast.
/// </summary>
public delegate void DailyRewardDelegate(
HostID remote,
RmiContext rmiContext,
int dayCount,
int cash,
int gold,
int metal,
int oil,
int gambleGold,
int day7Item);
static DailyRewardDelegate s_DailyRewardDelegate = null;
/// <summary>
/// updateOil and oilTime are long while applyOilMax is int, matching the long oilTime of UserInfo
/// and the int oilMax of UpdateOilMax.
/// </summary>
public delegate void UpdateOilDelegate(
HostID remote,
RmiContext rmiContext,
long updateOil,
long oilTime,
int applyOilMax);
static UpdateOilDelegate s_UpdateOilDelegate = null;
public delegate void UpdateOilMaxDelegate(
HostID remote,
RmiContext rmiContext,
int oilMax);
static UpdateOilMaxDelegate s_UpdateOilMaxDelegate = null;
/// <summary>
/// The full gold amount is a long here, unlike the int gold of DailyReward.
/// </summary>
public delegate void UpdateGoldDelegate(
HostID remote,
RmiContext rmiContext,
long gold);
static UpdateGoldDelegate s_UpdateGoldDelegate = null;
public delegate void UpdateRankDelegate(
HostID remote,
RmiContext rmiContext,
int rank);
static UpdateRankDelegate s_UpdateRankDelegate = null;
/// <summary>
/// Cash is an int here, and likewise in UpdateBuyShopResource, SuccessSellCard and
/// SuccessBuyStarterKit.
/// </summary>
public delegate void UpdateCashDelegate(
HostID remote,
RmiContext rmiContext,
int newCash);
static UpdateCashDelegate s_UpdateCashDelegate = null;
public delegate void UpdateTankRankDelegate(
HostID remote,
RmiContext rmiContext,
int tankRank);
static UpdateTankRankDelegate s_UpdateTankRankDelegate = null;
public delegate void UpdateNicknameDelegate(
HostID remote,
RmiContext rmiContext,
string nickname);
static UpdateNicknameDelegate s_UpdateNicknameDelegate = null;
public delegate void UpdateTankCommandDelegate(
HostID remote,
RmiContext rmiContext,
int tankCommand);
static UpdateTankCommandDelegate s_UpdateTankCommandDelegate = null;
public delegate void UpdateMetalDelegate(
HostID remote,
RmiContext rmiContext,
int metal);
static UpdateMetalDelegate s_UpdateMetalDelegate = null;
/// <summary>
/// Three separate ints, mapData, workshop and tutorialMapID, arrive in one call.
/// </summary>
public delegate void UpdateMapDelegate(
HostID remote,
RmiContext rmiContext,
int mapData,
int workshop,
int tutorialMapID);
static UpdateMapDelegate s_UpdateMapDelegate = null;
/// <summary>
/// UpdateSearchID and UpdateAddFriend have the same parameter types in the same order (string,
/// string, int, string). One method can therefore serve all three slots, though each slot needs its
/// own delegate instance of its own type.
/// </summary>
public delegate void UpdateFriendInfoDelegate(
HostID remote,
RmiContext rmiContext,
string nickName,
string identity,
int index,
string pushID);
static UpdateFriendInfoDelegate s_UpdateFriendInfoDelegate = null;
public delegate void CancelTankCommandDelegate(
HostID remote,
RmiContext rmiContext);
static CancelTankCommandDelegate s_CancelTankCommandDelegate = null;
/// <summary>
/// Card ids come as one int array whose length the delegate type leaves open.
/// </summary>
public delegate void CreateCardDelegate(
HostID remote,
RmiContext rmiContext,
int[] cardIDs);
static CreateCardDelegate s_CreateCardDelegate = null;
public delegate void CancelCreateCardDelegate(
HostID remote,
RmiContext rmiContext);
static CancelCreateCardDelegate s_CancelCreateCardDelegate = null;
/// <summary>
/// slotCategory and commandResult are plain ints; the delegate type gives no fixed range for
/// either.
/// </summary>
public delegate void UpdateTankCrewChangeDelegate(
HostID remote,
RmiContext rmiContext,
int slotCategory,
int commandResult);
static UpdateTankCrewChangeDelegate s_UpdateTankCrewChangeDelegate = null;
public delegate void CancelTankCrewChangeDelegate(
HostID remote,
RmiContext rmiContext);
static CancelTankCrewChangeDelegate s_CancelTankCrewChangeDelegate = null;
/// <summary>
/// Repeats the UserInfo fields exp, maxExp, iLevel, achieveType, openWaveLevel, clearWaveLevel and
/// isPlayTutorial, with the same types, so a handler can refresh those values without a new
/// UserInfo.
/// </summary>
public delegate void AchieveCompleteDelegate(
HostID remote,
RmiContext rmiContext,
int exp,
int maxExp,
int iLevel,
int achieveType,
int openWaveLevel,
int clearWaveLevel,
bool isPlayTutorial);
static AchieveCompleteDelegate s_AchieveCompleteDelegate = null;
/// <summary>
/// gold and the three leftSecond values are long while rank, cash and metal are int; resultType
/// comes first and precedes all of them.
/// </summary>
public delegate void UpdateBuyShopResourceDelegate(
HostID remote,
RmiContext rmiContext,
int resultType,
int rank,
long gold,
int cash,
int metal,
long leftSecond0,
long leftSecond1,
long leftSecond2);
static UpdateBuyShopResourceDelegate s_UpdateBuyShopResourceDelegate = null;
public delegate void CancelBuyShopResourceDelegate(
HostID remote,
RmiContext rmiContext);
static CancelBuyShopResourceDelegate s_CancelBuyShopResourceDelegate = null;
public delegate void FailedTankPartReinforceDelegate(
HostID remote,
RmiContext rmiContext,
int failedType);
static FailedTankPartReinforceDelegate s_FailedTankPartReinforceDelegate = null;
/// <summary>
/// Ends with the same long gold, int cash and int metal as SuccessBuyStarterKit, with resultType in
/// front.
/// </summary>
public delegate void SuccessSellCardDelegate(
HostID remote,
RmiContext rmiContext,
int resultType,
long gold,
int cash,
int metal);
static SuccessSellCardDelegate s_SuccessSellCardDelegate = null;
public delegate void CancelSellCardDelegate(
HostID remote,
RmiContext rmiContext);
static CancelSellCardDelegate s_CancelSellCardDelegate = null;
/// <summary>
/// Each notice field comes as its own array. A handler that pairs entries across the five arrays by
/// index should compare their lengths first, since the type does not make them equal.
/// </summary>
public delegate void UpdateNoticeDataDelegate(
HostID remote,
RmiContext rmiContext,
int[] noticeId,
string[] contents,
long[] startTime,
long[] endTime,
int[] category);
static UpdateNoticeDataDelegate s_UpdateNoticeDataDelegate = null;
public delegate void SuccessBuyStarterKitDelegate(
HostID remote,
RmiContext rmiContext,
long gold,
int cash,
int metal);
static SuccessBuyStarterKitDelegate s_SuccessBuyStarterKitDelegate = null;
public delegate void CancelBuyStarterKitDelegate(
HostID remote,
RmiContext rmiContext);
static CancelBuyStarterKitDelegate s_CancelBuyStarterKitDelegate = null;
/// <summary>
/// Every value here is an int, including identifier and totalDamage.
/// </summary>
public delegate void UpdateAIPlayerDelegate(
HostID remote,
RmiContext rmiContext,
int identifier,
int killCount,
int deathCount,
int mpAssistCount,
int totalDamage);
static UpdateAIPlayerDelegate s_UpdateAIPlayerDelegate = null;
/// <summary>
/// Both identifiers are long, unlike the int identifiers of SetIdentifier, Dead and Regen.
/// Comparing them means widening the int, as in (long)identifier == targetIdentifier.
/// </summary>
public delegate void UpdateAIIdentifierDelegate(
HostID remote,
RmiContext rmiContext,
long identifier,
long targetIdentifier);
static UpdateAIIdentifierDelegate s_UpdateAIIdentifierDelegate = null;
/// <summary>
/// Carries seven ints in one call, starting with preWaveLevel and nextLevel.
/// </summary>
public delegate void UpdateAIInfoDelegate(
HostID remote,
RmiContext rmiContext,
int preWaveLevel,
int nextLevel,
int bombCount,
int awardBombCount,
int killCount,
int totalDamage,
int deathCount);
static UpdateAIInfoDelegate s_UpdateAIInfoDelegate = null;
public delegate void UpdateWaveInfoDelegate(
HostID remote,
RmiContext rmiContext,
int waveLevel,
int killCount,
int deathCount,
int totalDamage);
static UpdateWaveInfoDelegate s_UpdateWaveInfoDelegate = null;
/// <summary>
/// Pairs an int key with a string result.
/// </summary>
public delegate void ResultVerifyDelegate(
HostID remote,
RmiContext rmiContext,
int key,
string ret);
static ResultVerifyDelegate s_ResultVerifyDelegate = null;
/// <summary>
/// Users, ranks and nicknames come as three separate arrays, with maxRank as an int and
/// updateMillis as a long. Pairing entries by index assumes equal lengths, which the type does not
/// enforce.
/// </summary>
public delegate void UpdateRankingDataDelegate(
HostID remote,
RmiContext rmiContext,
string version,
int rankingType,
int platformType,
int maxRank,
long updateMillis,
int[] rankingUserTableArray,
int[] rankArray,
string[] nicknameArray);
static UpdateRankingDataDelegate s_UpdateRankingDataDelegate = null;
/// <summary>
/// Has exactly the same parameters as UpdateRankingFriends. Because they are distinct delegate
/// types, an instance of one still cannot be assigned to the other's slot.
/// </summary>
public delegate void UpdateRankingUserDelegate(
HostID remote,
RmiContext rmiContext,
string version,
int totalRankingUser,
int userTop,
int userMid,
int userBot,
int[] rankingUserTable,
int[] rank);
static UpdateRankingUserDelegate s_UpdateRankingUserDelegate = null;
public delegate void UpdateRankingFriendsDelegate(
HostID remote,
RmiContext rmiContext,
string version,
int totalRankingUser,
int userTop,
int userMid,
int userBot,
int[] rankingUserTable,
int[] rank);
static UpdateRankingFriendsDelegate s_UpdateRankingFriendsDelegate = null;
public delegate void NotifyMemberLeaveDelegate(
HostID remote,
RmiContext rmiContext);
static NotifyMemberLeaveDelegate s_NotifyMemberLeaveDelegate = null;
/// <summary>
/// Thirteen parallel arrays of mixed element types; gold, expireMillis and customLongValue are long
/// arrays and the rest are int or string arrays. Their lengths are not tied together by the type.
/// </summary>
public delegate void UpdateMailboxDelegate(
HostID remote,
RmiContext rmiContext,
int[] mailType,
int[] mailID,
long[] gold,
int[] cash,
int[] metal,
int[] parts,
int[] bluePrint,
int[] resource,
int[] eventID,
long[] expireMillis,
int[] cardID,
long[] customLongValue,
string[] customStringValue);
static UpdateMailboxDelegate s_UpdateMailboxDelegate = null;
public delegate void UpdateSearchIDDelegate(
HostID remote,
RmiContext rmiContext,
string nickName,
string id,
int index,
string pushID);
static UpdateSearchIDDelegate s_UpdateSearchIDDelegate = null;
public delegate void UpdateAddFriendDelegate(
HostID remote,
RmiContext rmiContext,
string nickName,
string id,
int index,
string pushID);
static UpdateAddFriendDelegate s_UpdateAddFriendDelegate = null;
/// <summary>
/// index is an int, the same type as the index passed by UpdateAddFriend and UpdateFriendInfo.
/// </summary>
public delegate void UpdateRemoveFriendDelegate(
HostID remote,
RmiContext rmiContext,
int index);
static UpdateRemoveFriendDelegate s_UpdateRemoveFriendDelegate = null;
/// <summary>
/// Takes single values for rankingUserTable and nicknameTable, unlike the arrays of
/// UpdateRankingData.
/// </summary>
public delegate void UpdateRankingOtherPlayerDelegate(
HostID remote,
RmiContext rmiContext,
string version,
int rank,
int ranktop,
int rankBot,
int rankingUserTable,
string nicknameTable);
static UpdateRankingOtherPlayerDelegate s_UpdateRankingOtherPlayerDelegate = null;
public delegate void UpdateSetNewPasswordDelegate(
HostID remote,
RmiContext rmiContext,
string id);
static UpdateSetNewPasswordDelegate s_UpdateSetNewPasswordDelegate = null;
public delegate void UpdateMailCountDelegate(
HostID remote,
RmiContext rmiContext,
int count);
static UpdateMailCountDelegate s_UpdateMailCountDelegate = null;
public delegate void UpdatePremiumServiceDelegate(
HostID remote,
RmiContext rmiContext,
long leftMillis);
static UpdatePremiumServiceDelegate s_UpdatePremiumServiceDelegate = null;
/// <summary>
/// friend_idArray is one string, not a string array, so turning it into separate ids is left to the
/// handler.
/// </summary>
public delegate void UpdateMyFriendOnServerDelegate(
HostID remote,
RmiContext rmiContext,
string friend_idArray);
static UpdateMyFriendOnServerDelegate s_UpdateMyFriendOnServerDelegate = null;
public delegate void UpdateResultDuplicateLoginDelegate(
HostID remote,
RmiContext rmiContext,
bool duplicateLogin);
static UpdateResultDuplicateLoginDelegate s_UpdateResultDuplicateLoginDelegate = null;
public delegate void UpdateTutorialRewardDelegate(
HostID remote,
RmiContext rmiContext,
int mapID);
static UpdateTutorialRewardDelegate s_UpdateTutorialRewardDelegate = null;
/// <summary>
/// Passes two int room ids, nextRoomID before roomID; FaildJoinInivteRoom below returns a single
/// roomID.
/// </summary>
public delegate void SendInviteMessageDelegate(
HostID remote,
RmiContext rmiContext,
int nextRoomID,
int roomID);
static SendInviteMessageDelegate s_SendInviteMessageDelegate = null;
public delegate void UpdateInviteRoomInfoDelegate(
HostID remote,
RmiContext rmiContext);
static UpdateInviteRoomInfoDelegate s_UpdateInviteRoomInfoDelegate = null;
public delegate void FaildJoinInivteRoomDelegate(
HostID remote,
RmiContext rmiContext,
int roomID);
static FaildJoinInivteRoomDelegate s_FaildJoinInivteRoomDelegate = null;
public delegate void UpdateProductBuysDelegate(
HostID remote,
RmiContext rmiContext,
int buyKey);
static UpdateProductBuysDelegate s_UpdateProductBuysDelegate = null;
/// <summary>
/// Four int counts precede recentInfo, a long array whose length the type leaves open.
/// </summary>
public delegate void UpdateRecodeDataDelegate(
HostID remote,
RmiContext rmiContext,
string version,
int readyCount,
int battleCount,
int disconnectCount,
int killDeath,
long[] recentInfo);
static UpdateRecodeDataDelegate s_UpdateRecodeDataDelegate = null;
public delegate void UpdateRaidTimeLimitDelegate(
HostID remote,
RmiContext rmiContext,
string timeJson);
static UpdateRaidTimeLimitDelegate s_UpdateRaidTimeLimitDelegate = null;
/// <summary>
/// Carries no values, like the other Failed and Cancel messages, and holds the last handler slot in
/// the class.
/// </summary>
public delegate void FailedDeleteFriendDelegate(
HostID remote,
RmiContext rmiContext);
static FailedDeleteFriendDelegate s_FailedDeleteFriendDelegate = null;
};
} //namespace
