/*
 * Decodes each incoming peer message and dispatches it to a handler delegate chosen by the RMI ID
 * at the start of the message. ProcessReceivedMessage reads that ID and enters the matching case.
 * The case builds a fresh RmiContext from the received message, reads the parameters in a fixed
 * order, and may report a text trace and a before-call summary. It then calls the handler field,
 * warns when the handler returns false, and may report an after-call summary with elapsed
 * milliseconds. The handler fields, the two summary callbacks and the inherited enable flags are
 * the only state shared between calls. An unknown ID leaves the read position where it started and
 * reports the message as not handled.
 */
using System;
using UnityEngine;
using Nettention.Proud;

namespace C2C
{
	/// <summary>
	/// Holds one replaceable delegate field per incoming call, plus the switch that routes each
	/// message to them. Other code assigns its own methods to these fields before messages arrive.
	/// The wire layout of every call is fixed by its case body inside ProcessReceivedMessage, so a
	/// change on the sending side must be matched there.
	/// </summary>
	internal class Stub : RmiStub
	{
		/// <summary>
		/// Called after each handler only when enableStubProfiling is set. It receives the RMI ID,
		/// name, sender, host tag and elapsed milliseconds. The empty default keeps the field
		/// non-null, so the switch invokes it without a null check. Setting it to null would throw
		/// on the next profiled message.
		/// </summary>
		public AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary)
		{
		};
		/// <summary>
		/// Called before each handler only when enableStubProfiling is set, with the same summary
		/// fields minus timing. Like the after-call hook, it starts as an empty delegate so the
		/// switch can call it unconditionally once profiling is on.
		/// </summary>
		public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary)
		{
		};

		/// <summary>
		/// Every handler delegate takes the sender's HostID and the per-message RmiContext first,
		/// followed by the decoded parameters in wire order. It returns whether the call was
		/// handled.
		/// </summary>
		public delegate bool EchoReqDelegate(HostID remote, RmiContext rmiContext, Int32 count);
		/// <summary>
		/// Each handler field defaults to a body that returns false, which the switch treats as not
		/// implemented and answers with a warning through core. A real handler should return true
		/// after doing its work. Assigning with = replaces this default. Combining with += keeps
		/// the default in the invocation list, and the switch then sees only the return value of
		/// the last delegate added.
		/// </summary>
		public EchoReqDelegate EchoReq = delegate(HostID remote, RmiContext rmiContext, Int32 count)
		{
			return false;
		};
		public delegate bool EchoAskDelegate(HostID remote, RmiContext rmiContext, Int32 count);
		/// <summary>
		/// Same shape as EchoReq, a single Int32 count. The two calls are told apart only by their
		/// RMI IDs, so swapping the two handler assignments swaps their behaviour without any error
		/// being raised.
		/// </summary>
		public EchoAskDelegate EchoAsk = delegate(HostID remote, RmiContext rmiContext, Int32 count)
		{
			return false;
		};
		public delegate bool ActiveMoveDelegate(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 rot, Int32 ctrlbit);
		/// <summary>
		/// Receives three values in wire order. pos and rot are Vector3 values read through
		/// CustomMarshaler, then ctrlbit is an Int32 read through Marshaler. The sender must write
		/// them in exactly that order, or every value after the first mismatch is misread.
		/// </summary>
		public ActiveMoveDelegate ActiveMove = delegate(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 rot, Int32 ctrlbit)
		{
			return false;
		};
		public delegate bool ActiveTargetDelegate(HostID remote, RmiContext rmiContext, Int32 identifier);
		/// <summary>
		/// Gets the sender's HostID and one Int32 identifier. The stub forwards the identifier
		/// unchanged and applies no range check.
		/// </summary>
		public ActiveTargetDelegate ActiveTarget = delegate(HostID remote, RmiContext rmiContext, Int32 identifier)
		{
			return false;
		};
		public delegate bool ActiveAttackDelegate(HostID remote, RmiContext rmiContext, Boolean isfire);
		/// <summary>
		/// Carries a single Boolean isfire, which the stub reads and forwards without interpreting
		/// it.
		/// </summary>
		public ActiveAttackDelegate ActiveAttack = delegate(HostID remote, RmiContext rmiContext, Boolean isfire)
		{
			return false;
		};
		public delegate bool ActiveHitDelegate(HostID remote, RmiContext rmiContext, Int32 nowhp);
		/// <summary>
		/// ActiveHit and ActiveHeal share an identical signature with one Int32 nowhp, so only the
		/// RMI ID distinguishes them. The stub does not clamp the value, so zero or negative
		/// numbers reach the handler as sent.
		/// </summary>
		public ActiveHitDelegate ActiveHit = delegate(HostID remote, RmiContext rmiContext, Int32 nowhp)
		{
			return false;
		};
		public delegate bool ActiveHealDelegate(HostID remote, RmiContext rmiContext, Int32 nowhp);
		/// <summary>
		/// Decoded exactly like ActiveHit. Its switch case differs only in the ID, the name
		/// constant and the handler field it calls.
		/// </summary>
		public ActiveHealDelegate ActiveHeal = delegate(HostID remote, RmiContext rmiContext, Int32 nowhp)
		{
			return false;
		};
		public delegate bool ActiveErectDelegate(HostID remote, RmiContext rmiContext);
		/// <summary>
		/// Takes no parameters beyond the sender and context, so its switch case reads nothing
		/// after the RMI ID before calling core.PostCheckReadMessage.
		/// </summary>
		public ActiveErectDelegate ActiveErect = delegate(HostID remote, RmiContext rmiContext)
		{
			return false;
		};
		public delegate bool ActiveSkillDelegate(HostID remote, RmiContext rmiContext);
		/// <summary>
		/// Also parameterless. When core.PostCheckReadMessage is called, the read position sits
		/// directly after the RMI ID.
		/// </summary>
		public ActiveSkillDelegate ActiveSkill = delegate(HostID remote, RmiContext rmiContext)
		{
			return false;
		};
		public delegate bool ActiveBuffDelegate(HostID remote, RmiContext rmiContext, Int32 buffIndex);
		/// <summary>
		/// buffIndex arrives as a raw Int32 and is forwarded without bounds checking. A handler
		/// that indexes a table with it has to guard the range itself.
		/// </summary>
		public ActiveBuffDelegate ActiveBuff = delegate(HostID remote, RmiContext rmiContext, Int32 buffIndex)
		{
			return false;
		};
		public delegate bool ActiveStageBomberDelegate(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 dir);
		/// <summary>
		/// Reads two Vector3 values, pos then dir, both through CustomMarshaler. The stub neither
		/// normalizes dir nor checks pos.
		/// </summary>
		public ActiveStageBomberDelegate ActiveStageBomber = delegate(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 dir)
		{
			return false;
		};
		public delegate bool ActiveRamDelegate(HostID remote, RmiContext rmiContext, Int32 targetIdentifier, float rammingPower);
		/// <summary>
		/// Reads targetIdentifier as an Int32, then rammingPower as a float, both through
		/// Marshaler. The float is forwarded as received, including zero or negative values.
		/// </summary>
		public ActiveRamDelegate ActiveRam = delegate(HostID remote, RmiContext rmiContext, Int32 targetIdentifier, float rammingPower)
		{
			return false;
		};
		public delegate bool CreateMoveAIDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 index, Byte rank);
		/// <summary>
		/// This is the first of the AI calls, all of which start with an Int32 aiSlot. CreateMoveAI
		/// adds an Int32 index and a Byte rank, so rank can only take values from 0 through 255.
		/// </summary>
		public CreateMoveAIDelegate CreateMoveAI = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 index, Byte rank)
		{
			return false;
		};
		public delegate bool UpdateAIPathPosDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Vector3 to, Vector3 from);
		/// <summary>
		/// Mind the order: to is read before from. A sender that writes them the other way round
		/// delivers the two points swapped, and no error is raised.
		/// </summary>
		public UpdateAIPathPosDelegate UpdateAIPathPos = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Vector3 to, Vector3 from)
		{
			return false;
		};
		public delegate bool UpdateAIMoveDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Vector3 rot, Vector3 pos);
		/// <summary>
		/// Reads rot before pos, the reverse of ActiveMove's pos-then-rot order. Code that copies
		/// one call's layout to the other must keep each call's own order.
		/// </summary>
		public UpdateAIMoveDelegate UpdateAIMove = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Vector3 rot, Vector3 pos)
		{
			return false;
		};
		public delegate bool UpdateAITargetDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 identifier);
		/// <summary>
		/// Pairs an aiSlot with an Int32 identifier, the same layout as ActiveTarget with the slot
		/// placed in front.
		/// </summary>
		public UpdateAITargetDelegate UpdateAITarget = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 identifier)
		{
			return false;
		};
		public delegate bool UpdateAIAttackDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Boolean isfire);
		/// <summary>
		/// Mirrors ActiveAttack with an Int32 aiSlot placed before the Boolean isfire.
		/// </summary>
		public UpdateAIAttackDelegate UpdateAIAttack = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Boolean isfire)
		{
			return false;
		};
		public delegate bool UpdateAIErectDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot);
		/// <summary>
		/// Carries only the aiSlot. It is the AI counterpart of the parameterless ActiveErect.
		/// </summary>
		public UpdateAIErectDelegate UpdateAIErect = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot)
		{
			return false;
		};
		public delegate bool UpdateAIHitDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 nowhp);
		/// <summary>
		/// Mirrors ActiveHit with the aiSlot first. Both Int32 values are forwarded without
		/// validation.
		/// </summary>
		public UpdateAIHitDelegate UpdateAIHit = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 nowhp)
		{
			return false;
		};
		public delegate bool UpdateAIChangeStateDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 type, Int32 value);
		/// <summary>
		/// Takes three Int32 values in the order aiSlot, type, value. The stub gives type and value
		/// no meaning and forwards them as read.
		/// </summary>
		public UpdateAIChangeStateDelegate UpdateAIChangeState = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 type, Int32 value)
		{
			return false;
		};
		public delegate bool UpdateAIRamDelegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 targetIdentifier, float rammingPower);
		/// <summary>
		/// Mirrors ActiveRam with the aiSlot in front: an Int32 aiSlot, an Int32 targetIdentifier,
		/// then a float rammingPower.
		/// </summary>
		public UpdateAIRamDelegate UpdateAIRam = delegate(HostID remote, RmiContext rmiContext, Int32 aiSlot, Int32 targetIdentifier, float rammingPower)
		{
			return false;
		};
		public delegate bool SetRoomTimerDelegate(HostID remote, RmiContext rmiContext, Int32 nowTime);
		/// <summary>
		/// Forwards one Int32 nowTime exactly as read. The stub applies no unit conversion or range
		/// check.
		/// </summary>
		public SetRoomTimerDelegate SetRoomTimer = delegate(HostID remote, RmiContext rmiContext, Int32 nowTime)
		{
			return false;
		};
		public delegate bool UpdateMemberStateDelegate(HostID remote, RmiContext rmiContext, Boolean isReady);
		/// <summary>
		/// Carries a single Boolean isReady for the member that sent it.
		/// </summary>
		public UpdateMemberStateDelegate UpdateMemberState = delegate(HostID remote, RmiContext rmiContext, Boolean isReady)
		{
			return false;
		};
		public delegate bool SendChatMessageDelegate(HostID remote, RmiContext rmiContext, String message);
		/// <summary>
		/// The only call with a reference-type parameter. message is read as a String through
		/// Marshaler and forwarded unchanged.
		/// </summary>
		public SendChatMessageDelegate SendChatMessage = delegate(HostID remote, RmiContext rmiContext, String message)
		{
			return false;
		};

		// 함수 이름 텍스트 상수. Stub에만 있다.
		private const string RmiName_EchoReq = "EchoReq";
		/// <summary>
		/// These names are used in three places: the trace passed to NotifyCallFromStub, the
		/// warning from ShowNotImplementedRmiWarning, and the rmiName of both profiling summaries.
		/// Renaming one changes what those reports show but not how messages are routed, which
		/// depends only on the Common IDs.
		/// </summary>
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
		
		/// <summary>
		/// Holds the same text as RmiName_EchoReq. It is private, and nothing in the switch reads
		/// it.
		/// </summary>
		private const string RmiName_First = RmiName_EchoReq; // RPC name for first RMI func which is defined in conceptual inherited interface
		
		/// <summary> 
		/// This method is generated for Proud. Don't call this directly.
		/// Its basic job is finding a proper RMI call target and invoke it answering the request received from remote host.
		/// </summary> 
		public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
		{ 
			// The sender is taken from the received message, not from the payload, so every
			// handler gets the same value as remote and as __ctx.sentFrom.
			HostID remote = pa.RemoteHostID;
			// A message without a sender ID only produces a warning. Decoding and dispatch
			// continue, and the handler receives HostID_None as remote.
			if (remote == HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}
			Message msg = pa.ReadOnlyMessage;
			// The read position before the ID is saved so that both failure paths can restore it
			// and return the message unconsumed.
			int oldReadOffset = msg.ReadOffset;
			// Read RMI ID
			RmiID rmiID;
			// If the RMI ID itself cannot be read, the method rewinds and returns false without
			// calling any handler or callback.
			if (!msg.Read(out rmiID) )
			{
				msg.ReadOffset = oldReadOffset;
				return false; // invalid header!
			}
			// Every matched case returns true, even when its handler returned false. A false from
			// this method therefore means only that the ID was unreadable or unknown, never that a
			// handler failed.
			switch (rmiID) { 
			case Common.EchoReq: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				// A new context is filled for every message from the received message's sender,
				// relay flag and encrypt and compress modes. hostTag is the one field supplied by
				// the caller rather than the message. A handler can keep the context without later
				// messages overwriting it.
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 count;
				Marshaler.Read(msg, out count);
				// core.PostCheckReadMessage runs after every parameter is read and before any
				// trace, profiling or handler call, so it sees the read position exactly where the
				// last parameter ended.
				core.PostCheckReadMessage(msg, RmiName_EchoReq);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// The trace text is each parameter's ToString followed by a comma, so a count
					// of 7 yields "7,". It is built only when enableNotifyCallFromStub is set,
					// which avoids string work otherwise.
					strText = strText + count.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_EchoReq, strText);
				}
				
				// The before-call summary is built only when enableStubProfiling is set; otherwise
				// BeforeRmiInvocation is never called.
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.EchoReq;
					__summary.rmiName = RmiName_EchoReq;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The start time was read just above whether or not profiling is on. The elapsed
				// time computed later also covers the not-implemented warning, not only this
				// handler.
				bool __ret = EchoReq(remote,__ctx , count );

				// check if it is implemented
				if(!__ret )
				{
					// With the default handler, this warning fires for every EchoReq received,
					// because the default body returns false.
					core.ShowNotImplementedRmiWarning(RmiName_EchoReq);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.EchoReq;
					__summary.rmiName = RmiName_EchoReq;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					// elapsedTime is the end reading minus the start reading, in milliseconds. A
					// start of 5000 and an end of 5003 give 3. A handler faster than the timer's
					// resolution reports 0.
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				// Returning true tells the caller the message was recognised and consumed,
				// whatever __ret held.
				return true;
			} 
			case Common.EchoAsk: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 count;
				// Decoded exactly like EchoReq: one Int32 count, then the post-read check.
				Marshaler.Read(msg, out count);
				core.PostCheckReadMessage(msg, RmiName_EchoAsk);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + count.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_EchoAsk, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.EchoAsk;
					__summary.rmiName = RmiName_EchoAsk;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// Only the handler field differs from the EchoReq case. The Common ID and the name
				// constant must change along with it, or traces and summaries would name the wrong
				// call.
				bool __ret = EchoAsk(remote,__ctx , count );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_EchoAsk);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.EchoAsk;
					__summary.rmiName = RmiName_EchoAsk;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveMove: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Vector3 pos;
				// pos and rot use CustomMarshaler, which reads Unity's Vector3, while ctrlbit uses
				// the plain Marshaler. The three reads must stay in this order to match the
				// sender.
				CustomMarshaler.Read(msg, out pos);
				Vector3 rot;
				CustomMarshaler.Read(msg, out rot);
				Int32 ctrlbit;
				Marshaler.Read(msg, out ctrlbit);
				core.PostCheckReadMessage(msg, RmiName_ActiveMove);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// Unity's Vector3.ToString prints one decimal per component. So pos (1, 2, 3),
					// rot (0, 90, 0) and ctrlbit 5 trace as "(1.0, 2.0, 3.0),(0.0, 90.0, 0.0),5,".
					strText = strText + pos.ToString() + ",";
					strText = strText + rot.ToString() + ",";
					strText = strText + ctrlbit.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveMove, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveMove;
					__summary.rmiName = RmiName_ActiveMove;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler receives the parameters in the same order they were read: pos, rot,
				// ctrlbit.
				bool __ret = ActiveMove(remote,__ctx , pos , rot , ctrlbit );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveMove);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveMove;
					__summary.rmiName = RmiName_ActiveMove;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveTarget: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 identifier;
				// identifier is read as a plain Int32 and nothing checks whether it refers to
				// anything.
				Marshaler.Read(msg, out identifier);
				core.PostCheckReadMessage(msg, RmiName_ActiveTarget);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + identifier.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveTarget, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveTarget;
					__summary.rmiName = RmiName_ActiveTarget;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler gets the identifier exactly as decoded. Any lookup and any handling
				// of an unknown identifier happen inside the handler.
				bool __ret = ActiveTarget(remote,__ctx , identifier );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveTarget);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveTarget;
					__summary.rmiName = RmiName_ActiveTarget;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveAttack: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Boolean isfire;
				// isfire is read as a Boolean, the only parameter of this call.
				Marshaler.Read(msg, out isfire);
				core.PostCheckReadMessage(msg, RmiName_ActiveAttack);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// Boolean.ToString gives "True" or "False", so the trace reads "True," when
					// isfire is set.
					strText = strText + isfire.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveAttack, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveAttack;
					__summary.rmiName = RmiName_ActiveAttack;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = ActiveAttack(remote,__ctx , isfire );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveAttack);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveAttack;
					__summary.rmiName = RmiName_ActiveAttack;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveHit: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 nowhp;
				// nowhp is forwarded exactly as read. A value of 0 or below gets no special
				// treatment here.
				Marshaler.Read(msg, out nowhp);
				core.PostCheckReadMessage(msg, RmiName_ActiveHit);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + nowhp.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveHit, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveHit;
					__summary.rmiName = RmiName_ActiveHit;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The same nowhp value read above goes straight to the handler; the stub keeps no
				// previous value to compare against.
				bool __ret = ActiveHit(remote,__ctx , nowhp );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveHit);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveHit;
					__summary.rmiName = RmiName_ActiveHit;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveHeal: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 nowhp;
				// Read identically to ActiveHit's nowhp. Only the case label, the name constant
				// and the handler field differ.
				Marshaler.Read(msg, out nowhp);
				core.PostCheckReadMessage(msg, RmiName_ActiveHeal);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + nowhp.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveHeal, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveHeal;
					__summary.rmiName = RmiName_ActiveHeal;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// A heal and a hit carrying the same nowhp reach different handlers only because
				// their RMI IDs differ.
				bool __ret = ActiveHeal(remote,__ctx , nowhp );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveHeal);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveHeal;
					__summary.rmiName = RmiName_ActiveHeal;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveErect: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// With nothing to read, the post-read check runs directly after the RMI ID.
				core.PostCheckReadMessage(msg, RmiName_ActiveErect);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// The trace text stays empty, so NotifyCallFromStub receives an empty
					// parameter string for this call.
					NotifyCallFromStub(rmiID, RmiName_ActiveErect, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveErect;
					__summary.rmiName = RmiName_ActiveErect;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler gets only the sender and context; any data about the erect action
				// has to come from state the handler already holds.
				bool __ret = ActiveErect(remote,__ctx );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveErect);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveErect;
					__summary.rmiName = RmiName_ActiveErect;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveSkill: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// Like ActiveErect, this call has no parameters, so the check follows the ID
				// immediately.
				core.PostCheckReadMessage(msg, RmiName_ActiveSkill);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					NotifyCallFromStub(rmiID, RmiName_ActiveSkill, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveSkill;
					__summary.rmiName = RmiName_ActiveSkill;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The default handler returns false, so until a real handler is assigned, each
				// ActiveSkill message produces a not-implemented warning.
				bool __ret = ActiveSkill(remote,__ctx );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveSkill);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveSkill;
					__summary.rmiName = RmiName_ActiveSkill;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveBuff: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 buffIndex;
				// buffIndex is a single Int32 and can be any value, including negative ones.
				Marshaler.Read(msg, out buffIndex);
				core.PostCheckReadMessage(msg, RmiName_ActiveBuff);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// For buffIndex 4 the trace reads "4,".
					strText = strText + buffIndex.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveBuff, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveBuff;
					__summary.rmiName = RmiName_ActiveBuff;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = ActiveBuff(remote,__ctx , buffIndex );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveBuff);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveBuff;
					__summary.rmiName = RmiName_ActiveBuff;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveStageBomber: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Vector3 pos;
				// pos and dir are both Vector3 values decoded through CustomMarshaler, in that
				// order.
				CustomMarshaler.Read(msg, out pos);
				Vector3 dir;
				CustomMarshaler.Read(msg, out dir);
				core.PostCheckReadMessage(msg, RmiName_ActiveStageBomber);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// For pos (0, 5, 0) and dir (0, 0, 1), the trace reads "(0.0, 5.0, 0.0),(0.0,
					// 0.0, 1.0),".
					strText = strText + pos.ToString() + ",";
					strText = strText + dir.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveStageBomber, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveStageBomber;
					__summary.rmiName = RmiName_ActiveStageBomber;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// dir is passed on as received, so a zero vector reaches the handler unchanged.
				bool __ret = ActiveStageBomber(remote,__ctx , pos , dir );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveStageBomber);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveStageBomber;
					__summary.rmiName = RmiName_ActiveStageBomber;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.ActiveRam: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 targetIdentifier;
				// targetIdentifier comes first on the wire, followed by the float rammingPower.
				Marshaler.Read(msg, out targetIdentifier);
				float rammingPower;
				Marshaler.Read(msg, out rammingPower);
				core.PostCheckReadMessage(msg, RmiName_ActiveRam);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + targetIdentifier.ToString() + ",";
					// float.ToString follows the current culture, so a rammingPower of 1.5 traces
					// as "1.5" or "1,5" depending on the system locale, which mixes with the comma
					// separators.
					strText = strText + rammingPower.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_ActiveRam, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.ActiveRam;
					__summary.rmiName = RmiName_ActiveRam;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = ActiveRam(remote,__ctx , targetIdentifier , rammingPower );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_ActiveRam);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.ActiveRam;
					__summary.rmiName = RmiName_ActiveRam;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.CreateMoveAI: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Int32 index;
				Marshaler.Read(msg, out index);
				Byte rank;
				// rank takes a single Byte, so it always arrives in the range 0 through 255.
				Marshaler.Read(msg, out rank);
				core.PostCheckReadMessage(msg, RmiName_CreateMoveAI);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + index.ToString() + ",";
					// For aiSlot 3, index 10 and rank 2, the whole trace reads "3,10,2,".
					strText = strText + rank.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_CreateMoveAI, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.CreateMoveAI;
					__summary.rmiName = RmiName_CreateMoveAI;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// All three values reach the handler in wire order: aiSlot, index, rank.
				bool __ret = CreateMoveAI(remote,__ctx , aiSlot , index , rank );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_CreateMoveAI);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.CreateMoveAI;
					__summary.rmiName = RmiName_CreateMoveAI;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIPathPos: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Vector3 to;
				// to is decoded before from, and the handler receives them in that same order.
				CustomMarshaler.Read(msg, out to);
				Vector3 from;
				CustomMarshaler.Read(msg, out from);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIPathPos);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + to.ToString() + ",";
					strText = strText + from.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIPathPos, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIPathPos;
					__summary.rmiName = RmiName_UpdateAIPathPos;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler's parameter order matches the read order, so swapping to and from on
				// either side alone would silently exchange the two points.
				bool __ret = UpdateAIPathPos(remote,__ctx , aiSlot , to , from );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIPathPos);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIPathPos;
					__summary.rmiName = RmiName_UpdateAIPathPos;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIMove: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Vector3 rot;
				// rot is decoded before pos here, unlike ActiveMove.
				CustomMarshaler.Read(msg, out rot);
				Vector3 pos;
				CustomMarshaler.Read(msg, out pos);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIMove);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + rot.ToString() + ",";
					strText = strText + pos.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIMove, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIMove;
					__summary.rmiName = RmiName_UpdateAIMove;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler receives rot before pos, matching the read order above.
				bool __ret = UpdateAIMove(remote,__ctx , aiSlot , rot , pos );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIMove);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIMove;
					__summary.rmiName = RmiName_UpdateAIMove;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAITarget: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				// aiSlot is read before identifier, both as Int32.
				Marshaler.Read(msg, out aiSlot);
				Int32 identifier;
				Marshaler.Read(msg, out identifier);
				core.PostCheckReadMessage(msg, RmiName_UpdateAITarget);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + identifier.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAITarget, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAITarget;
					__summary.rmiName = RmiName_UpdateAITarget;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// Neither aiSlot nor identifier is range-checked before the handler sees them.
				bool __ret = UpdateAITarget(remote,__ctx , aiSlot , identifier );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAITarget);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAITarget;
					__summary.rmiName = RmiName_UpdateAITarget;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIAttack: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Boolean isfire;
				// The Boolean isfire follows the Int32 aiSlot.
				Marshaler.Read(msg, out isfire);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIAttack);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + isfire.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIAttack, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIAttack;
					__summary.rmiName = RmiName_UpdateAIAttack;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = UpdateAIAttack(remote,__ctx , aiSlot , isfire );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIAttack);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIAttack;
					__summary.rmiName = RmiName_UpdateAIAttack;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIErect: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				// aiSlot is the only parameter, so the post-read check follows one Int32.
				Marshaler.Read(msg, out aiSlot);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIErect);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIErect, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIErect;
					__summary.rmiName = RmiName_UpdateAIErect;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler receives just the slot number beside the sender and context.
				bool __ret = UpdateAIErect(remote,__ctx , aiSlot );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIErect);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIErect;
					__summary.rmiName = RmiName_UpdateAIErect;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIHit: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Int32 nowhp;
				// nowhp follows aiSlot, and both are forwarded as read.
				Marshaler.Read(msg, out nowhp);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIHit);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + nowhp.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIHit, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIHit;
					__summary.rmiName = RmiName_UpdateAIHit;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = UpdateAIHit(remote,__ctx , aiSlot , nowhp );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIHit);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIHit;
					__summary.rmiName = RmiName_UpdateAIHit;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIChangeState: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Int32 type;
				// type and value are two further Int32 values read after aiSlot, in that order.
				Marshaler.Read(msg, out type);
				Int32 value;
				Marshaler.Read(msg, out value);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIChangeState);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + type.ToString() + ",";
					// For aiSlot 2, type 1 and value 30, the trace reads "2,1,30,".
					strText = strText + value.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIChangeState, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIChangeState;
					__summary.rmiName = RmiName_UpdateAIChangeState;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = UpdateAIChangeState(remote,__ctx , aiSlot , type , value );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIChangeState);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIChangeState;
					__summary.rmiName = RmiName_UpdateAIChangeState;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateAIRam: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 aiSlot;
				Marshaler.Read(msg, out aiSlot);
				Int32 targetIdentifier;
				Marshaler.Read(msg, out targetIdentifier);
				float rammingPower;
				// rammingPower is read last as a float, after the two Int32 values.
				Marshaler.Read(msg, out rammingPower);
				core.PostCheckReadMessage(msg, RmiName_UpdateAIRam);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + aiSlot.ToString() + ",";
					strText = strText + targetIdentifier.ToString() + ",";
					strText = strText + rammingPower.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateAIRam, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateAIRam;
					__summary.rmiName = RmiName_UpdateAIRam;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The handler gets aiSlot, targetIdentifier and rammingPower in wire order, with
				// no checks applied.
				bool __ret = UpdateAIRam(remote,__ctx , aiSlot , targetIdentifier , rammingPower );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateAIRam);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateAIRam;
					__summary.rmiName = RmiName_UpdateAIRam;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.SetRoomTimer: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Int32 nowTime;
				// nowTime is a single Int32, forwarded exactly as decoded.
				Marshaler.Read(msg, out nowTime);
				core.PostCheckReadMessage(msg, RmiName_SetRoomTimer);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					strText = strText + nowTime.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_SetRoomTimer, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.SetRoomTimer;
					__summary.rmiName = RmiName_SetRoomTimer;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The stub does not compare nowTime with any earlier value, so repeated or
				// decreasing times reach the handler as sent.
				bool __ret = SetRoomTimer(remote,__ctx , nowTime );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_SetRoomTimer);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.SetRoomTimer;
					__summary.rmiName = RmiName_SetRoomTimer;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.UpdateMemberState: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				Boolean isReady;
				// isReady is read as a Boolean, the only parameter.
				Marshaler.Read(msg, out isReady);
				core.PostCheckReadMessage(msg, RmiName_UpdateMemberState);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// The trace reads "False," when the member is not ready.
					strText = strText + isReady.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_UpdateMemberState, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.UpdateMemberState;
					__summary.rmiName = RmiName_UpdateMemberState;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				bool __ret = UpdateMemberState(remote,__ctx , isReady );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_UpdateMemberState);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.UpdateMemberState;
					__summary.rmiName = RmiName_UpdateMemberState;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			case Common.SendChatMessage: 
			{  
				// create RmiContext
				RmiContext __ctx = new RmiContext();	
				__ctx.sentFrom = pa.RemoteHostID;
				__ctx.relayed = pa.IsRelayed;
				__ctx.hostTag = hostTag;
				__ctx.encryptMode = pa.EncryptMode;
				__ctx.compressMode = pa.CompressMode;

				// read parameters
				String message;
				// message is decoded as a String through Marshaler.
				Marshaler.Read(msg, out message);
				core.PostCheckReadMessage(msg, RmiName_SendChatMessage);
				if (enableNotifyCallFromStub)
				{
					// create RMI invocation info
					String strText = String.Empty;
					// The chat text goes into the trace as it is, so the message "hi" traces as
					// "hi,".
					strText = strText + message.ToString() + ",";
					NotifyCallFromStub(rmiID, RmiName_SendChatMessage, strText);
				}
				
				if(enableStubProfiling)
				{
					BeforeRmiSummary __summary;
					__summary = new BeforeRmiSummary();
					__summary.rmiID = Common.SendChatMessage;
					__summary.rmiName = RmiName_SendChatMessage;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					BeforeRmiInvocation(__summary);
				}

				// call the bound handler
				long __profiler_start_time = PreciseCurrentTime.GetTimeMs();
				// The string is passed on without trimming or length checks.
				bool __ret = SendChatMessage(remote,__ctx , message );

				// check if it is implemented
				if(!__ret )
				{
					core.ShowNotImplementedRmiWarning(RmiName_SendChatMessage);
				}
				if(enableStubProfiling)
				{
					AfterRmiSummary __summary = new AfterRmiSummary();
					__summary.rmiID = Common.SendChatMessage;
					__summary.rmiName = RmiName_SendChatMessage;
					__summary.hostID = remote;
					__summary.hostTag = hostTag;
					__summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __profiler_start_time;
					AfterRmiInvocation(__summary);
				}
				return true;
			} 
			default: 
			{ // rmiID not matched!
				// Restoring the offset leaves the message exactly as it arrived, so returning
				// false reports an unknown ID without having consumed anything.
				msg.ReadOffset = oldReadOffset;
				return false;
			}
			} // switch
		} 
		
		/// <summary>
		/// The IDs this stub reports come from Common.RmiIDList, the same class that supplies the
		/// case labels above. Adding a case here without adding its ID to that list, or the
		/// reverse, leaves the two out of step.
		/// </summary>
		public override RmiID[] GetRmiIDList
		{ 
			get { return Common.RmiIDList; }
		} 

	}
} // namespace 
