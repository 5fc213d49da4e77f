/*
 * Packs battle events into ProudNet messages and hands them to the inherited proxy for delivery to
 * one or more peers. Every send method builds a new Message and copies the core's simple-packet
 * setting onto it. It then writes a numeric RMI ID followed by the event's arguments in a fixed
 * order, and calls RmiSend with the target host IDs, the caller's RmiContext, the message, a name
 * string and the ID. Each event has two overloads: one wraps a single remote in a one-element
 * array, the other passes the caller's array through unchanged. The receiving side must read the
 * ID and then the fields in exactly the order they are written here, because nothing in the
 * message marks field boundaries by name.
 */
using UnityEngine;
using Nettention.Proud;

#pragma warning disable 1591

namespace C2C
{
	/// <summary>
	/// Sending half of the C2C peer protocol. The base RmiProxy supplies core and RmiSend, and the
	/// class keeps no fields of its own besides the constant name strings, so calls do not affect
	/// one another through this object.
	/// </summary>
	internal class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// Each name constant travels to RmiSend beside its numeric ID in the matching send method.
		/// Renaming an event means keeping the string and the ID paired in both overloads.
		/// </summary>
		private const string RmiName_EchoReq = "EchoReq";
		private const string RmiName_EchoAsk = "EchoAsk";
		private const string RmiName_ActiveMove = "ActiveMove";
		private const string RmiName_ActiveTarget = "ActiveTarget";
		private const string RmiName_ActiveAttack = "ActiveAttack";
		private const string RmiName_ActiveHit = "ActiveHit";
		private const string RmiName_ActiveHeal = "ActiveHeal";
		private const string RmiName_ActiveErect = "ActiveErect";
		private const string RmiName_ActiveSkill = "ActiveSkill";
		private const string RmiName_ActiveBuff = "ActiveBuff";
		private const string RmiName_ActiveStageBomber = "ActiveStageBomber";
		private const string RmiName_ActiveRam = "ActiveRam";
		private const string RmiName_CreateMoveAI = "CreateMoveAI";
		private const string RmiName_UpdateAIPathPos = "UpdateAIPathPos";
		private const string RmiName_UpdateAIMove = "UpdateAIMove";
		private const string RmiName_UpdateAITarget = "UpdateAITarget";
		private const string RmiName_UpdateAIAttack = "UpdateAIAttack";
		private const string RmiName_UpdateAIErect = "UpdateAIErect";
		private const string RmiName_UpdateAIHit = "UpdateAIHit";
		private const string RmiName_UpdateAIChangeState = "UpdateAIChangeState";
		private const string RmiName_UpdateAIRam = "UpdateAIRam";
		private const string RmiName_SetRoomTimer = "SetRoomTimer";
		private const string RmiName_UpdateMemberState = "UpdateMemberState";
		private const string RmiName_SendChatMessage = "SendChatMessage";
		private const string RmiName_First = RmiName_EchoReq;

		/// <summary>
		/// Nothing is set up here. The inherited core must already be attached before any send
		/// method runs, because each method reads core.IsSimplePacketMode() first.
		/// </summary>
		public Proxy() {}

		/// <summary>
		/// EchoReq payload: RMI ID 3001, then count as one Int32. The bool returned is whatever
		/// RmiSend reports for this message; the method adds no checks of its own.
		/// </summary>
		public bool EchoReq(HostID remote, RmiContext rmiContext, System.Int32 count)
		{
			Message rmiParam = new Message();
			// The packet mode is copied onto the message before anything is written, so the ID and
			// every field are laid out in the form the core is using.
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			// IDs run from 3001 for EchoReq up to 3024 for SendChatMessage, one per event in
			// declaration order. The peer picks its handler by this number, so changing it on one
			// side only would route the message to the wrong handler or to none.
			RmiID rmiID = (RmiID)3001;
			// The ID has to be written first, because the receiver reads it before any argument to
			// decide how to decode the rest.
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, count);
			// The single target is put into a one-element array so that both overloads reach
			// RmiSend in the same form.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_EchoReq, rmiID);

		}

		/// <summary>
		/// Same bytes as the single-host EchoReq. The caller's array goes to RmiSend as given, so
		/// one message object serves every host listed.
		/// </summary>
		public bool EchoReq(HostID[] remotes, RmiContext rmiContext, System.Int32 count)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3001;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, count);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_EchoReq, rmiID);

		}

		/// <summary>
		/// EchoAsk uses ID 3002 with the same layout as EchoReq: one Int32 count after the ID. Only
		/// the ID tells the two apart on the wire.
		/// </summary>
		public bool EchoAsk(HostID remote, RmiContext rmiContext, System.Int32 count)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3002;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, count);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_EchoAsk, rmiID);

		}

		/// <summary>
		/// Array form of EchoAsk. It writes the same two values and passes the caller's host array
		/// through unchanged.
		/// </summary>
		public bool EchoAsk(HostID[] remotes, RmiContext rmiContext, System.Int32 count)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3002;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, count);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_EchoAsk, rmiID);

		}

		/// <summary>
		/// Player movement payload: ID 3003, then pos and rot, each written by CustomMarshaler,
		/// then ctrlbit as Int32. The vectors do not go through the base Marshaler, so the receiver
		/// must read them with the matching CustomMarshaler counterpart.
		/// </summary>
		public bool ActiveMove(HostID remote, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 rot, System.Int32 ctrlbit)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3003;
			rmiParam.Write(rmiID);
			CustomMarshaler.Write(rmiParam, pos);
			CustomMarshaler.Write(rmiParam, rot);
			// ctrlbit is written last, after both vectors. Moving it ahead of them would shift
			// every field the receiver reads.
			Marshaler.Write(rmiParam, ctrlbit);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveMove, rmiID);

		}

		/// <summary>
		/// Array form of ActiveMove. It uses the same order: pos, rot, ctrlbit.
		/// </summary>
		public bool ActiveMove(HostID[] remotes, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 rot, System.Int32 ctrlbit)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3003;
			rmiParam.Write(rmiID);
			CustomMarshaler.Write(rmiParam, pos);
			CustomMarshaler.Write(rmiParam, rot);
			Marshaler.Write(rmiParam, ctrlbit);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveMove, rmiID);

		}

		/// <summary>
		/// Target selection payload: ID 3004 and one Int32 identifier. Any Int32 is written as
		/// given, because the method does no range check.
		/// </summary>
		public bool ActiveTarget(HostID remote, RmiContext rmiContext, System.Int32 identifier)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3004;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, identifier);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveTarget, rmiID);

		}

		public bool ActiveTarget(HostID[] remotes, RmiContext rmiContext, System.Int32 identifier)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3004;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, identifier);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveTarget, rmiID);

		}

		/// <summary>
		/// Attack payload: ID 3005 and the isfire Boolean. Both true and false are sent; nothing
		/// here filters out a false value.
		/// </summary>
		public bool ActiveAttack(HostID remote, RmiContext rmiContext, System.Boolean isfire)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3005;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, isfire);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveAttack, rmiID);

		}

		public bool ActiveAttack(HostID[] remotes, RmiContext rmiContext, System.Boolean isfire)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3005;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, isfire);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveAttack, rmiID);

		}

		/// <summary>
		/// Hit payload: ID 3006 and one Int32 nowhp. ActiveHeal below has an identical layout, so
		/// only the ID separates the two events on the wire.
		/// </summary>
		public bool ActiveHit(HostID remote, RmiContext rmiContext, System.Int32 nowhp)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3006;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, nowhp);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveHit, rmiID);

		}

		public bool ActiveHit(HostID[] remotes, RmiContext rmiContext, System.Int32 nowhp)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3006;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, nowhp);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveHit, rmiID);

		}

		/// <summary>
		/// Heal payload: ID 3007 and one Int32 nowhp. It shares the layout of ActiveHit.
		/// </summary>
		public bool ActiveHeal(HostID remote, RmiContext rmiContext, System.Int32 nowhp)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3007;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, nowhp);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveHeal, rmiID);

		}

		public bool ActiveHeal(HostID[] remotes, RmiContext rmiContext, System.Int32 nowhp)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3007;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, nowhp);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveHeal, rmiID);

		}

		/// <summary>
		/// ActiveErect carries no arguments, so the message holds only ID 3008 and its meaning
		/// comes entirely from that number.
		/// </summary>
		public bool ActiveErect(HostID remote, RmiContext rmiContext)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3008;
			rmiParam.Write(rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveErect, rmiID);

		}

		public bool ActiveErect(HostID[] remotes, RmiContext rmiContext)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3008;
			rmiParam.Write(rmiID);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveErect, rmiID);

		}

		/// <summary>
		/// ActiveSkill also has no arguments: the message is ID 3009 alone. The receiver cannot
		/// tell which skill was used from this message.
		/// </summary>
		public bool ActiveSkill(HostID remote, RmiContext rmiContext)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3009;
			rmiParam.Write(rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveSkill, rmiID);

		}

		public bool ActiveSkill(HostID[] remotes, RmiContext rmiContext)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3009;
			rmiParam.Write(rmiID);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveSkill, rmiID);

		}

		/// <summary>
		/// Buff payload: ID 3010 and buffIndex as one Int32. The value is passed unchecked.
		/// </summary>
		public bool ActiveBuff(HostID remote, RmiContext rmiContext, System.Int32 buffIndex)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3010;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, buffIndex);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveBuff, rmiID);

		}

		public bool ActiveBuff(HostID[] remotes, RmiContext rmiContext, System.Int32 buffIndex)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3010;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, buffIndex);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveBuff, rmiID);

		}

		/// <summary>
		/// Stage bomber payload: ID 3011, then pos and dir, both written by CustomMarshaler. Unlike
		/// ActiveMove, no Int32 follows the vectors.
		/// </summary>
		public bool ActiveStageBomber(HostID remote, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 dir)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3011;
			rmiParam.Write(rmiID);
			CustomMarshaler.Write(rmiParam, pos);
			CustomMarshaler.Write(rmiParam, dir);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveStageBomber, rmiID);

		}

		public bool ActiveStageBomber(HostID[] remotes, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 dir)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3011;
			rmiParam.Write(rmiID);
			CustomMarshaler.Write(rmiParam, pos);
			CustomMarshaler.Write(rmiParam, dir);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveStageBomber, rmiID);

		}

		/// <summary>
		/// Ram payload: ID 3012, then targetIdentifier as Int32 and rammingPower as Single. For
		/// example, ramming target 7 with power 2.5 writes 3012, 7, 2.5 in that order.
		/// </summary>
		public bool ActiveRam(HostID remote, RmiContext rmiContext, System.Int32 targetIdentifier, System.Single rammingPower)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3012;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, targetIdentifier);
			Marshaler.Write(rmiParam, rammingPower);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveRam, rmiID);

		}

		/// <summary>
		/// Array form of ActiveRam. The Int32 is still written before the Single, and the receiver
		/// depends on that.
		/// </summary>
		public bool ActiveRam(HostID[] remotes, RmiContext rmiContext, System.Int32 targetIdentifier, System.Single rammingPower)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3012;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, targetIdentifier);
			Marshaler.Write(rmiParam, rammingPower);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_ActiveRam, rmiID);

		}

		/// <summary>
		/// AI creation payload: ID 3013, then aiSlot, index and rank. rank is a Byte, so only 0
		/// through 255 can be sent. aiSlot comes first here and in every UpdateAI message below, so
		/// it is always the first field after the ID.
		/// </summary>
		public bool CreateMoveAI(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 index, System.Byte rank)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3013;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, index);
			// rank is written with the Byte overload of Marshaler.Write. That makes it one byte on
			// the wire, not four like the Int32 fields before it.
			Marshaler.Write(rmiParam, rank);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_CreateMoveAI, rmiID);

		}

		public bool CreateMoveAI(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 index, System.Byte rank)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3013;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, index);
			Marshaler.Write(rmiParam, rank);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_CreateMoveAI, rmiID);

		}

		/// <summary>
		/// AI path payload: ID 3014, then aiSlot, then to and then from. The destination vector
		/// precedes the origin, matching the parameter order.
		/// </summary>
		public bool UpdateAIPathPos(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, UnityEngine.Vector3 to, UnityEngine.Vector3 from)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3014;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			CustomMarshaler.Write(rmiParam, to);
			CustomMarshaler.Write(rmiParam, from);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIPathPos, rmiID);

		}

		public bool UpdateAIPathPos(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, UnityEngine.Vector3 to, UnityEngine.Vector3 from)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3014;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			CustomMarshaler.Write(rmiParam, to);
			CustomMarshaler.Write(rmiParam, from);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIPathPos, rmiID);

		}

		/// <summary>
		/// AI move payload: ID 3015, then aiSlot, rot and pos. This is the reverse of ActiveMove,
		/// which writes pos before rot, so code that decodes both must not share one vector-reading
		/// order.
		/// </summary>
		public bool UpdateAIMove(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, UnityEngine.Vector3 rot, UnityEngine.Vector3 pos)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3015;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			// rot is written before pos here. Swapping these two lines without changing the
			// receiver would make it take the rotation as the position.
			CustomMarshaler.Write(rmiParam, rot);
			CustomMarshaler.Write(rmiParam, pos);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIMove, rmiID);

		}

		public bool UpdateAIMove(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, UnityEngine.Vector3 rot, UnityEngine.Vector3 pos)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3015;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			CustomMarshaler.Write(rmiParam, rot);
			CustomMarshaler.Write(rmiParam, pos);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIMove, rmiID);

		}

		/// <summary>
		/// AI target payload: ID 3016, then aiSlot and identifier, both Int32. It has the same
		/// shape as ActiveTarget plus the leading slot.
		/// </summary>
		public bool UpdateAITarget(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 identifier)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3016;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, identifier);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAITarget, rmiID);

		}

		public bool UpdateAITarget(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 identifier)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3016;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, identifier);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAITarget, rmiID);

		}

		/// <summary>
		/// AI attack payload: ID 3017, then aiSlot and isfire. It mirrors ActiveAttack with the
		/// slot added in front.
		/// </summary>
		public bool UpdateAIAttack(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, System.Boolean isfire)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3017;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, isfire);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIAttack, rmiID);

		}

		public bool UpdateAIAttack(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, System.Boolean isfire)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3017;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, isfire);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIAttack, rmiID);

		}

		/// <summary>
		/// AI erect payload: ID 3018 and aiSlot only. The slot is the sole field, in contrast to
		/// ActiveErect, which has none.
		/// </summary>
		public bool UpdateAIErect(HostID remote, RmiContext rmiContext, System.Int32 aiSlot)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3018;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIErect, rmiID);

		}

		public bool UpdateAIErect(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3018;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIErect, rmiID);

		}

		/// <summary>
		/// AI hit payload: ID 3019, then aiSlot and nowhp. It mirrors ActiveHit with the slot in
		/// front.
		/// </summary>
		public bool UpdateAIHit(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 nowhp)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3019;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, nowhp);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIHit, rmiID);

		}

		public bool UpdateAIHit(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 nowhp)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3019;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, nowhp);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIHit, rmiID);

		}

		/// <summary>
		/// AI state payload: ID 3020, then aiSlot, type and value, all Int32. Nothing here
		/// restricts type or value, so any pair of integers reaches the peer as given.
		/// </summary>
		public bool UpdateAIChangeState(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 type, System.Int32 value)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3020;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, type);
			Marshaler.Write(rmiParam, value);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIChangeState, rmiID);

		}

		public bool UpdateAIChangeState(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 type, System.Int32 value)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3020;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, type);
			Marshaler.Write(rmiParam, value);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIChangeState, rmiID);

		}

		/// <summary>
		/// AI ram payload: ID 3021, then aiSlot, targetIdentifier and rammingPower as Single. It
		/// mirrors ActiveRam with the slot first.
		/// </summary>
		public bool UpdateAIRam(HostID remote, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 targetIdentifier, System.Single rammingPower)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3021;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, targetIdentifier);
			Marshaler.Write(rmiParam, rammingPower);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIRam, rmiID);

		}

		public bool UpdateAIRam(HostID[] remotes, RmiContext rmiContext, System.Int32 aiSlot, System.Int32 targetIdentifier, System.Single rammingPower)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3021;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, aiSlot);
			Marshaler.Write(rmiParam, targetIdentifier);
			Marshaler.Write(rmiParam, rammingPower);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateAIRam, rmiID);

		}

		/// <summary>
		/// Room timer payload: ID 3022 and nowTime as one Int32. The value is sent as the caller
		/// supplies it; no clock is read here.
		/// </summary>
		public bool SetRoomTimer(HostID remote, RmiContext rmiContext, System.Int32 nowTime)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3022;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, nowTime);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_SetRoomTimer, rmiID);

		}

		public bool SetRoomTimer(HostID[] remotes, RmiContext rmiContext, System.Int32 nowTime)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3022;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, nowTime);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_SetRoomTimer, rmiID);

		}

		/// <summary>
		/// Member state payload: ID 3023 and the isReady Boolean. Both values are sent.
		/// </summary>
		public bool UpdateMemberState(HostID remote, RmiContext rmiContext, System.Boolean isReady)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3023;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, isReady);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateMemberState, rmiID);

		}

		public bool UpdateMemberState(HostID[] remotes, RmiContext rmiContext, System.Boolean isReady)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3023;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, isReady);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_UpdateMemberState, rmiID);

		}

		/// <summary>
		/// Chat payload: ID 3024 and the message string, written by the base Marshaler's string
		/// overload. The length limit and character encoding are whatever that overload applies.
		/// </summary>
		public bool SendChatMessage(HostID remote, RmiContext rmiContext, string message)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3024;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, message);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_SendChatMessage, rmiID);

		}

		/// <summary>
		/// Array form of SendChatMessage. It writes the same string once and passes the caller's
		/// host array to RmiSend.
		/// </summary>
		public bool SendChatMessage(HostID[] remotes, RmiContext rmiContext, string message)
		{
			Message rmiParam = new Message();
			rmiParam.SimplePacketMode = core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)3024;
			rmiParam.Write(rmiID);
			Marshaler.Write(rmiParam, message);
			return RmiSend(remotes, rmiContext, rmiParam, RmiName_SendChatMessage, rmiID);

		}

		/// <summary>
		/// Returns the list held in Common instead of one built from the IDs in this class. That
		/// list and the numbers 3001 to 3024 used above must stay in agreement.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
}

#pragma warning restore 1591
