/*
 * Declares the name constant of each server call for the client's receiving side. The delegate
 * types and the instance handler fields are in Stub.Delegates.cs and Stub.cs.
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
};
} //namespace
