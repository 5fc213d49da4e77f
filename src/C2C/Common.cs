/*
 * Declares the ids of the client-to-client RMI messages on the Nettention.Proud RmiID type: 24
 * consts numbered 3001 to 3024, and RmiIDList, which gathers every one of them in the same order.
 * The array can name the consts declared below it because const values are fixed at compile time,
 * so the order of the fields does not matter to its initializer.
 */
using Nettention.Proud;

namespace C2C
{
	// Common RMI definitions.
	class Common
	{
		// List of RMI IDs.
		public static RmiID[] RmiIDList = new RmiID[]{
			(RmiID)Common.EchoReq,
			(RmiID)Common.EchoAsk,
			(RmiID)Common.ActiveMove,
			(RmiID)Common.ActiveTarget,
			(RmiID)Common.ActiveAttack,
			(RmiID)Common.ActiveHit,
			(RmiID)Common.ActiveHeal,
			(RmiID)Common.ActiveErect,
			(RmiID)Common.ActiveSkill,
			(RmiID)Common.ActiveBuff,
			(RmiID)Common.ActiveStageBomber,
			(RmiID)Common.ActiveRam,
			(RmiID)Common.CreateMoveAI,
			(RmiID)Common.UpdateAIPathPos,
			(RmiID)Common.UpdateAIMove,
			(RmiID)Common.UpdateAITarget,
			(RmiID)Common.UpdateAIAttack,
			(RmiID)Common.UpdateAIErect,
			(RmiID)Common.UpdateAIHit,
			(RmiID)Common.UpdateAIChangeState,
			(RmiID)Common.UpdateAIRam,
			(RmiID)Common.SetRoomTimer,
			(RmiID)Common.UpdateMemberState,
			(RmiID)Common.SendChatMessage,
		};

		/// <summary>
		/// Ids run consecutively from 3001. A new message would take 3025 and also needs its own
		/// entry in RmiIDList, or the list no longer covers every id.
		/// </summary>
		public const RmiID EchoReq = (RmiID)3001;
		public const RmiID EchoAsk = (RmiID)3002;
		public const RmiID ActiveMove = (RmiID)3003;
		public const RmiID ActiveTarget = (RmiID)3004;
		public const RmiID ActiveAttack = (RmiID)3005;
		public const RmiID ActiveHit = (RmiID)3006;
		public const RmiID ActiveHeal = (RmiID)3007;
		public const RmiID ActiveErect = (RmiID)3008;
		public const RmiID ActiveSkill = (RmiID)3009;
		public const RmiID ActiveBuff = (RmiID)3010;
		public const RmiID ActiveStageBomber = (RmiID)3011;
		public const RmiID ActiveRam = (RmiID)3012;
		public const RmiID CreateMoveAI = (RmiID)3013;
		public const RmiID UpdateAIPathPos = (RmiID)3014;
		public const RmiID UpdateAIMove = (RmiID)3015;
		public const RmiID UpdateAITarget = (RmiID)3016;
		public const RmiID UpdateAIAttack = (RmiID)3017;
		public const RmiID UpdateAIErect = (RmiID)3018;
		public const RmiID UpdateAIHit = (RmiID)3019;
		public const RmiID UpdateAIChangeState = (RmiID)3020;
		public const RmiID UpdateAIRam = (RmiID)3021;
		public const RmiID SetRoomTimer = (RmiID)3022;
		public const RmiID UpdateMemberState = (RmiID)3023;
		/// <summary>
		/// SendChatMessage is last both here and in RmiIDList, so the two orders match one to one.
		/// </summary>
		public const RmiID SendChatMessage = (RmiID)3024;
	}
}
