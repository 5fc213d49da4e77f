/*
 * Decodes remote calls that arrive from the server and hands each one to a typed handler method on
 * Stub. ProcessReceivedMessage first reads an RmiID from the front of the received message and
 * switches on it. The matching case then reads that call's parameters in a fixed order and calls
 * the handler of the same name, passing the sender's host ID, a fresh RmiContext describing how
 * the message arrived, and the decoded values. Around each handler call the stub can emit a text
 * trace (enableNotifyCallFromStub) and before/after profiling summaries with elapsed milliseconds
 * (enableStubProfiling). A handler that returns false triggers a not-implemented warning. An ID
 * that no case matches rewinds the read offset and makes the method return false.
 */
namespace S2C
{
	internal partial class Stub : Nettention.Proud.RmiStub
	{

		/// <summary>
		/// Returns true whenever the RmiID matches a case, even when that case's handler reports
		/// failure. It returns false, with the message's read offset restored to its value on
		/// entry, when the ID cannot be read or matches no case. The method reads the fields core,
		/// enableNotifyCallFromStub and enableStubProfiling but writes no fields, so nothing from
		/// one call carries over to the next through this method. hostTag is never inspected; it is
		/// only copied into every context and profiling summary.
		/// </summary>
		public override bool ProcessReceivedMessage( Nettention.Proud.ReceivedMessage pa, object hostTag)
        {
            // remote is captured once and reused for every handler argument and profiling summary.
            // Each RmiContext reads pa.RemoteHostID again on its own, but both values come from
            // the same property of the same received message.
            Nettention.Proud.HostID remote=pa.RemoteHostID;
			// A message with no sender ID only raises a warning. Dispatch is not stopped: the
			// chosen handler is still called with HostID_None as its remote argument.
			if(remote==Nettention.Proud.HostID.HostID_None)
			{
				ShowUnknownHostIDWarning(remote);
			}
			// Every read below advances this message's ReadOffset. Because of that, the offset is
			// saved before anything is consumed, so that both failure exits can put it back.
			Nettention.Proud.Message __msg=pa.ReadOnlyMessage;
			// Example: if the offset is 0 on entry, reading the RmiID moves it forward. An unknown
			// ID then sets it back to 0, so the message reads exactly as it did before this call.
			int __msgReadOffset = __msg.ReadOffset;
			// RmiID_None is only the starting value for the out parameter. The value actually
			// switched on is whatever Read produces on success.
			Nettention.Proud.RmiID __rmiID=Nettention.Proud.RmiID.RmiID_None;
			// The RmiID is the only read whose success is checked. If it fails, no case runs, the
			// offset is restored and the method reports the message as not handled.
			if(! __msg.Read(out __rmiID))
			{
				__msg.ReadOffset = __msgReadOffset;
				return false;
			}
				// Every case follows the same order of steps. It builds a context, reads the
				// parameters in the order the sender wrote them, calls PostCheckReadMessage after
				// the last read, writes the optional trace, sends the optional Before summary,
				// starts the timer, calls the handler, warns if the handler returns false, sends
				// the optional After summary, and returns true. Changing the order of the reads
				// would mismatch the parameters against the bytes on the wire.
				switch(__rmiID)
				{
					// Each case body sits in its own braces, so locals such as __rmiContext,
					// __timeStarted and parameter names like errorCode or readyCount can be
					// declared again in later cases without clashing. VersionReq carries one
					// Defined.VersionInfo value.
					case Common.VersionReq:
						{
							// A new context is built for every call. It copies the sender, the
							// relay flag, the encryption mode and the compression mode of the
							// received message, plus the caller's hostTag. Because it is never
							// shared, a handler cannot see another call's values through it.
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							// Defined.VersionInfo is not a library type, so it is decoded through
							// CustomMarshaler.Read rather than Nettention.Proud.Marshaler.Read.
							// That overload decides how many bytes are consumed, and therefore
							// where the offset sits afterwards.
							Defined.VersionInfo version;
							CustomMarshaler.Read(__msg,out version);
													// Runs after the final parameter read, so core
													// receives the message with its offset just past
													// VersionReq's data, together with the call's name
													// for identification.
													core.PostCheckReadMessage(__msg,RmiName_VersionReq);


							// The trace is built only when the flag is on, so the ToString work is
							// skipped otherwise. The text is each parameter's ToString followed by
							// a comma. Here it is VersionInfo's own ToString plus ",".
							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + version.ToString() + ",";
								NotifyCallFromStub(Common.VersionReq, RmiName_VersionReq , __text);
							}

							// The Before summary carries the ID, the name, the sender and hostTag,
							// but no parameter values. It is invoked before the timer starts, so
							// its own cost is not counted in elapsedTime.
							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.VersionReq;
								__before.rmiName = RmiName_VersionReq;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							// The start time is taken even when profiling is off. It is only read
							// again inside the After block.
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler receives remote, the context and the decoded version.
							// Its bool result only decides whether the warning below fires. The
							// case returns true either way.
							bool __success = VersionReq ( remote,__rmiContext , version ) ;
							if(!__success)
							{
								// This is reached only when VersionReq returns false. The warning
								// runs before the After summary is built, so its time is included
								// in elapsedTime.
								core.ShowNotImplementedRmiWarning(RmiName_VersionReq);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.VersionReq;
								__after.rmiName = RmiName_VersionReq;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								// Elapsed milliseconds are the difference of two
								// PreciseCurrentTime readings. Example: a start of 5000 and a
								// reading of 5007 give 7. That span covers the handler plus, on
								// failure, the warning call.
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						// Returning true tells the caller that this stub consumed the message,
						// even if the handler failed.
						return true;
					// JoinResult carries a single int, errorCode. The same one-int layout under
					// that name is used by CancelMatching and FaildJoinInivteRoom, each under its
					// own ID.
					case Common.JoinResult:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int errorCode;
							// Plain ints go through the library's Nettention.Proud.Marshaler.Read.
							// Its return value is not checked here, unlike the RmiID read above.
							Nettention.Proud.Marshaler.Read(__msg,out errorCode);
													core.PostCheckReadMessage(__msg,RmiName_JoinResult);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an errorCode of 3 produces the text "3,". This is
								// passed together with JoinResult's ID and name.
								__text = __text + errorCode.ToString() + ",";
								NotifyCallFromStub(Common.JoinResult, RmiName_JoinResult , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.JoinResult;
								__before.rmiName = RmiName_JoinResult;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded errorCode goes to the handler unchanged. The stub
							// applies no range check, so any int the message holds reaches
							// JoinResult.
							bool __success = JoinResult ( remote,__rmiContext , errorCode ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_JoinResult);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.JoinResult;
								__after.rmiName = RmiName_JoinResult;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// LoginResult carries one int named resultCode. It is read, traced and
					// profiled exactly as JoinResult's errorCode is, under its own ID and name.
					case Common.LoginResult:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int resultCode;
							Nettention.Proud.Marshaler.Read(__msg,out resultCode);
													core.PostCheckReadMessage(__msg,RmiName_LoginResult);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a resultCode of -1 gives "-1,", because
								// int.ToString keeps the sign.
								__text = __text + resultCode.ToString() + ",";
								NotifyCallFromStub(Common.LoginResult, RmiName_LoginResult , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.LoginResult;
								__before.rmiName = RmiName_LoginResult;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = LoginResult ( remote,__rmiContext , resultCode ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_LoginResult);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.LoginResult;
								__after.rmiName = RmiName_LoginResult;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UserInfo carries one Defined.ServerData value, read with CustomMarshaler.
					// The post-check that follows sees the offset just past that structure.
					case Common.UserInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.ServerData userData;
							CustomMarshaler.Read(__msg,out userData);
													core.PostCheckReadMessage(__msg,RmiName_UserInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// The trace text for a ServerData value is whatever that type's
								// ToString returns, plus a trailing comma.
								__text = __text + userData.ToString() + ",";
								NotifyCallFromStub(Common.UserInfo, RmiName_UserInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UserInfo;
								__before.rmiName = RmiName_UserInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UserInfo ( remote,__rmiContext , userData ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UserInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UserInfo;
								__after.rmiName = RmiName_UserInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UserInfoFail has no parameters. The post-check runs with the offset
					// immediately after the RmiID, and the handler gets only remote and the
					// context.
					case Common.UserInfoFail:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_UserInfoFail);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// With no parameters, the trace text stays the empty string. The
								// notification still fires, so call counts stay visible in the
								// trace.
								NotifyCallFromStub(Common.UserInfoFail, RmiName_UserInfoFail , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UserInfoFail;
								__before.rmiName = RmiName_UserInfoFail;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UserInfoFail ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UserInfoFail);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UserInfoFail;
								__after.rmiName = RmiName_UserInfoFail;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// Matching carries no parameters. Its flow is identical to UserInfoFail's
					// apart from the ID and name used in the trace, the summaries and the warning.
					case Common.Matching:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_Matching);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.Matching, RmiName_Matching , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.Matching;
								__before.rmiName = RmiName_Matching;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context reach Matching, so anything it needs
							// about the sender has to come from those two values.
							bool __success = Matching ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_Matching);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.Matching;
								__after.rmiName = RmiName_Matching;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelMatching carries one int, errorCode, in the same layout as JoinResult.
					// The two are told apart only by their RmiID.
					case Common.CancelMatching:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int errorCode;
							Nettention.Proud.Marshaler.Read(__msg,out errorCode);
													core.PostCheckReadMessage(__msg,RmiName_CancelMatching);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an errorCode of 0 produces "0,".
								__text = __text + errorCode.ToString() + ",";
								NotifyCallFromStub(Common.CancelMatching, RmiName_CancelMatching , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelMatching;
								__before.rmiName = RmiName_CancelMatching;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = CancelMatching ( remote,__rmiContext , errorCode ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelMatching);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelMatching;
								__after.rmiName = RmiName_CancelMatching;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// RoomInfo is the widest call here. It reads six ints and then one bool, in
					// the order waitSeconds, mapId, raidMinute, teamScore1, teamScore2,
					// readyCount, showDieAIs. The sender must write them in this same order.
					case Common.RoomInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int waitSeconds;
							Nettention.Proud.Marshaler.Read(__msg,out waitSeconds);
							int mapId;
							Nettention.Proud.Marshaler.Read(__msg,out mapId);
							int raidMinute;
							Nettention.Proud.Marshaler.Read(__msg,out raidMinute);
							int teamScore1;
							Nettention.Proud.Marshaler.Read(__msg,out teamScore1);
							int teamScore2;
							Nettention.Proud.Marshaler.Read(__msg,out teamScore2);
							int readyCount;
							Nettention.Proud.Marshaler.Read(__msg,out readyCount);
							bool showDieAIs;
							// The bool is read last. A sender that put it earlier would shift
							// every later value.
							Nettention.Proud.Marshaler.Read(__msg,out showDieAIs);
													core.PostCheckReadMessage(__msg,RmiName_RoomInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: the values 30, 2, 10, 0, 0, 1 and false give
								// "30,2,10,0,0,1,False,". bool.ToString capitalises its text.
								__text = __text + waitSeconds.ToString() + ",";
								__text = __text + mapId.ToString() + ",";
								__text = __text + raidMinute.ToString() + ",";
								__text = __text + teamScore1.ToString() + ",";
								__text = __text + teamScore2.ToString() + ",";
								__text = __text + readyCount.ToString() + ",";
								__text = __text + showDieAIs.ToString() + ",";
								NotifyCallFromStub(Common.RoomInfo, RmiName_RoomInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.RoomInfo;
								__before.rmiName = RmiName_RoomInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler takes the seven values positionally in read order, so
							// reordering the arguments here would silently swap values of the same
							// type.
							bool __success = RoomInfo ( remote,__rmiContext , waitSeconds , mapId , raidMinute , teamScore1 , teamScore2 , readyCount , showDieAIs ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_RoomInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.RoomInfo;
								__after.rmiName = RmiName_RoomInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// RoomAIInfo carries one int named serial. The same name appears first in
					// Dead, AIDead and UpdateAIIdentifier, but each of those reads its own copy in
					// its own case.
					case Common.RoomAIInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int serial;
							Nettention.Proud.Marshaler.Read(__msg,out serial);
													core.PostCheckReadMessage(__msg,RmiName_RoomAIInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + serial.ToString() + ",";
								NotifyCallFromStub(Common.RoomAIInfo, RmiName_RoomAIInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.RoomAIInfo;
								__before.rmiName = RmiName_RoomAIInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// serial goes straight to the handler. The stub does not look it up or
							// validate it.
							bool __success = RoomAIInfo ( remote,__rmiContext , serial ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_RoomAIInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.RoomAIInfo;
								__after.rmiName = RmiName_RoomAIInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// ChangeRoomInfo reads teamScore1 and then teamScore2. These are the same two
					// names RoomInfo reads as its fourth and fifth values, here sent on their own.
					case Common.ChangeRoomInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int teamScore1;
							Nettention.Proud.Marshaler.Read(__msg,out teamScore1);
							int teamScore2;
							Nettention.Proud.Marshaler.Read(__msg,out teamScore2);
													core.PostCheckReadMessage(__msg,RmiName_ChangeRoomInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: scores of 4 and 7 give "4,7,". The order of the
								// text follows the order of the reads.
								__text = __text + teamScore1.ToString() + ",";
								__text = __text + teamScore2.ToString() + ",";
								NotifyCallFromStub(Common.ChangeRoomInfo, RmiName_ChangeRoomInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.ChangeRoomInfo;
								__before.rmiName = RmiName_ChangeRoomInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = ChangeRoomInfo ( remote,__rmiContext , teamScore1 , teamScore2 ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_ChangeRoomInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.ChangeRoomInfo;
								__after.rmiName = RmiName_ChangeRoomInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// ChangeRoomMap carries one int, mapId. UpdateMap uses the same layout under a
					// different ID and name.
					case Common.ChangeRoomMap:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int mapId;
							Nettention.Proud.Marshaler.Read(__msg,out mapId);
													core.PostCheckReadMessage(__msg,RmiName_ChangeRoomMap);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a mapId of 12 gives "12,".
								__text = __text + mapId.ToString() + ",";
								NotifyCallFromStub(Common.ChangeRoomMap, RmiName_ChangeRoomMap , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.ChangeRoomMap;
								__before.rmiName = RmiName_ChangeRoomMap;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = ChangeRoomMap ( remote,__rmiContext , mapId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_ChangeRoomMap);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.ChangeRoomMap;
								__after.rmiName = RmiName_ChangeRoomMap;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// ChangeRoomAIRank carries one int named rankingCount. The stub passes it
					// through as read and does not use it as a loop count.
					case Common.ChangeRoomAIRank:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int rankingCount;
							Nettention.Proud.Marshaler.Read(__msg,out rankingCount);
													core.PostCheckReadMessage(__msg,RmiName_ChangeRoomAIRank);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + rankingCount.ToString() + ",";
								NotifyCallFromStub(Common.ChangeRoomAIRank, RmiName_ChangeRoomAIRank , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.ChangeRoomAIRank;
								__before.rmiName = RmiName_ChangeRoomAIRank;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler receives rankingCount unchanged. Any meaning of the
							// count is left to ChangeRoomAIRank.
							bool __success = ChangeRoomAIRank ( remote,__rmiContext , rankingCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_ChangeRoomAIRank);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.ChangeRoomAIRank;
								__after.rmiName = RmiName_ChangeRoomAIRank;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// RoomMemberInfo mixes both marshalers. It reads an int id and a string name
					// through the library, then Defined.TankInfo and Defined.CardInfo through
					// CustomMarshaler, in that order.
					case Common.RoomMemberInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int id;
							Nettention.Proud.Marshaler.Read(__msg,out id);
							string name;
							// The string is read in place between the int and the custom
							// structures, so its encoded length decides where the TankInfo read
							// begins.
							Nettention.Proud.Marshaler.Read(__msg,out name);
							Defined.TankInfo tankInfo;
							CustomMarshaler.Read(__msg,out tankInfo);
							Defined.CardInfo cardInfo;
							CustomMarshaler.Read(__msg,out cardInfo);
													core.PostCheckReadMessage(__msg,RmiName_RoomMemberInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an id of 7 and a name of "abc" start the text
								// "7,abc,". The TankInfo and CardInfo ToString results follow,
								// each ending in a comma.
								__text = __text + id.ToString() + ",";
								__text = __text + name.ToString() + ",";
								__text = __text + tankInfo.ToString() + ",";
								__text = __text + cardInfo.ToString() + ",";
								NotifyCallFromStub(Common.RoomMemberInfo, RmiName_RoomMemberInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.RoomMemberInfo;
								__before.rmiName = RmiName_RoomMemberInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The four values are passed in read order after remote and the
							// context.
							bool __success = RoomMemberInfo ( remote,__rmiContext , id , name , tankInfo , cardInfo ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_RoomMemberInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.RoomMemberInfo;
								__after.rmiName = RmiName_RoomMemberInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// RoomMemberSkill carries one Defined.SkillInfo value, read through
					// CustomMarshaler.
					case Common.RoomMemberSkill:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.SkillInfo skillInfo;
							CustomMarshaler.Read(__msg,out skillInfo);
													core.PostCheckReadMessage(__msg,RmiName_RoomMemberSkill);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + skillInfo.ToString() + ",";
								NotifyCallFromStub(Common.RoomMemberSkill, RmiName_RoomMemberSkill , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.RoomMemberSkill;
								__before.rmiName = RmiName_RoomMemberSkill;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler receives the decoded SkillInfo. How it was decoded
							// depends only on CustomMarshaler's overload for that type.
							bool __success = RoomMemberSkill ( remote,__rmiContext , skillInfo ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_RoomMemberSkill);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.RoomMemberSkill;
								__after.rmiName = RmiName_RoomMemberSkill;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// SetIdentifier reads int id and then int type. UpdateAIIdentifier has the
					// same two-int shape with serial in place of id.
					case Common.SetIdentifier:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int id;
							Nettention.Proud.Marshaler.Read(__msg,out id);
							int type;
							Nettention.Proud.Marshaler.Read(__msg,out type);
													core.PostCheckReadMessage(__msg,RmiName_SetIdentifier);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an id of 3 and a type of 1 give "3,1,".
								__text = __text + id.ToString() + ",";
								__text = __text + type.ToString() + ",";
								NotifyCallFromStub(Common.SetIdentifier, RmiName_SetIdentifier , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.SetIdentifier;
								__before.rmiName = RmiName_SetIdentifier;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = SetIdentifier ( remote,__rmiContext , id , type ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_SetIdentifier);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.SetIdentifier;
								__after.rmiName = RmiName_SetIdentifier;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// LeaveRoom has no parameters. It follows the same empty-argument flow as
					// Matching.
					case Common.LeaveRoom:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_LeaveRoom);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.LeaveRoom, RmiName_LeaveRoom , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.LeaveRoom;
								__before.rmiName = RmiName_LeaveRoom;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context are passed.
							bool __success = LeaveRoom ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_LeaveRoom);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.LeaveRoom;
								__after.rmiName = RmiName_LeaveRoom;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// Ready carries one int, readyCount. CancelReady and LoadComplete share this
					// exact layout and differ only in ID and name.
					case Common.Ready:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int readyCount;
							Nettention.Proud.Marshaler.Read(__msg,out readyCount);
													core.PostCheckReadMessage(__msg,RmiName_Ready);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a readyCount of 2 gives "2,".
								__text = __text + readyCount.ToString() + ",";
								NotifyCallFromStub(Common.Ready, RmiName_Ready , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.Ready;
								__before.rmiName = RmiName_Ready;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = Ready ( remote,__rmiContext , readyCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_Ready);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.Ready;
								__after.rmiName = RmiName_Ready;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelReady reads the same single int readyCount as Ready. The value is
					// decoded afresh here, not taken from any earlier Ready call.
					case Common.CancelReady:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int readyCount;
							Nettention.Proud.Marshaler.Read(__msg,out readyCount);
													core.PostCheckReadMessage(__msg,RmiName_CancelReady);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + readyCount.ToString() + ",";
								NotifyCallFromStub(Common.CancelReady, RmiName_CancelReady , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelReady;
								__before.rmiName = RmiName_CancelReady;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets the readyCount from this message only, since
							// nothing is cached between calls.
							bool __success = CancelReady ( remote,__rmiContext , readyCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelReady);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelReady;
								__after.rmiName = RmiName_CancelReady;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// StartMatch carries one string, title, read through the library marshaler.
					case Common.StartMatch:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							string title;
							Nettention.Proud.Marshaler.Read(__msg,out title);
													core.PostCheckReadMessage(__msg,RmiName_StartMatch);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a title of "R1" gives "R1,".
								__text = __text + title.ToString() + ",";
								NotifyCallFromStub(Common.StartMatch, RmiName_StartMatch , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.StartMatch;
								__before.rmiName = RmiName_StartMatch;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = StartMatch ( remote,__rmiContext , title ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_StartMatch);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.StartMatch;
								__after.rmiName = RmiName_StartMatch;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// LoadComplete reads a single int readyCount, just as Ready and CancelReady
					// do.
					case Common.LoadComplete:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int readyCount;
							Nettention.Proud.Marshaler.Read(__msg,out readyCount);
													core.PostCheckReadMessage(__msg,RmiName_LoadComplete);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + readyCount.ToString() + ",";
								NotifyCallFromStub(Common.LoadComplete, RmiName_LoadComplete , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.LoadComplete;
								__before.rmiName = RmiName_LoadComplete;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// readyCount is passed through exactly as decoded.
							bool __success = LoadComplete ( remote,__rmiContext , readyCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_LoadComplete);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.LoadComplete;
								__after.rmiName = RmiName_LoadComplete;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// PlayMatch carries one long named offset. It is unrelated to the message
					// ReadOffset saved at the top, despite the similar name.
					case Common.PlayMatch:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							long offset;
							// The long overload of Marshaler.Read is chosen by the out variable's
							// type. Declaring offset as an int would select a different overload
							// and consume a different number of bytes.
							Nettention.Proud.Marshaler.Read(__msg,out offset);
													core.PostCheckReadMessage(__msg,RmiName_PlayMatch);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an offset of 1500 gives "1500,".
								__text = __text + offset.ToString() + ",";
								NotifyCallFromStub(Common.PlayMatch, RmiName_PlayMatch , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.PlayMatch;
								__before.rmiName = RmiName_PlayMatch;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = PlayMatch ( remote,__rmiContext , offset ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_PlayMatch);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.PlayMatch;
								__after.rmiName = RmiName_PlayMatch;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// Dead reads serial and then atkId, both ints. AIDead uses the identical
					// layout under its own ID.
					case Common.Dead:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int serial;
							Nettention.Proud.Marshaler.Read(__msg,out serial);
							int atkId;
							Nettention.Proud.Marshaler.Read(__msg,out atkId);
													core.PostCheckReadMessage(__msg,RmiName_Dead);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + serial.ToString() + ",";
								// Trace example: a serial of 5 and an atkId of 9 give "5,9,".
								__text = __text + atkId.ToString() + ",";
								NotifyCallFromStub(Common.Dead, RmiName_Dead , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.Dead;
								__before.rmiName = RmiName_Dead;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = Dead ( remote,__rmiContext , serial , atkId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_Dead);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.Dead;
								__after.rmiName = RmiName_Dead;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// AIDead has the same two-int layout as Dead, serial followed by atkId. The
					// two calls reach different handlers only because their RmiIDs differ.
					case Common.AIDead:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int serial;
							Nettention.Proud.Marshaler.Read(__msg,out serial);
							int atkId;
							Nettention.Proud.Marshaler.Read(__msg,out atkId);
													core.PostCheckReadMessage(__msg,RmiName_AIDead);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + serial.ToString() + ",";
								__text = __text + atkId.ToString() + ",";
								NotifyCallFromStub(Common.AIDead, RmiName_AIDead , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.AIDead;
								__before.rmiName = RmiName_AIDead;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler receives serial and atkId in read order.
							bool __success = AIDead ( remote,__rmiContext , serial , atkId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_AIDead);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.AIDead;
								__after.rmiName = RmiName_AIDead;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// Regen reads int id and then int hp.
					case Common.Regen:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int id;
							Nettention.Proud.Marshaler.Read(__msg,out id);
							int hp;
							Nettention.Proud.Marshaler.Read(__msg,out hp);
													core.PostCheckReadMessage(__msg,RmiName_Regen);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an id of 2 and an hp of 100 give "2,100,".
								__text = __text + id.ToString() + ",";
								__text = __text + hp.ToString() + ",";
								NotifyCallFromStub(Common.Regen, RmiName_Regen , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.Regen;
								__before.rmiName = RmiName_Regen;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = Regen ( remote,__rmiContext , id , hp ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_Regen);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.Regen;
								__after.rmiName = RmiName_Regen;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// ResultMatch reads two custom structures in order, Defined.MvpInfo first and
					// then Defined.ResultInfo. The second read starts wherever the first one left
					// the offset.
					case Common.ResultMatch:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.MvpInfo objMvp;
							CustomMarshaler.Read(__msg,out objMvp);
							Defined.ResultInfo objResult;
							CustomMarshaler.Read(__msg,out objResult);
													core.PostCheckReadMessage(__msg,RmiName_ResultMatch);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// The trace joins both structures' ToString results, each followed
								// by a comma.
								__text = __text + objMvp.ToString() + ",";
								__text = __text + objResult.ToString() + ",";
								NotifyCallFromStub(Common.ResultMatch, RmiName_ResultMatch , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.ResultMatch;
								__before.rmiName = RmiName_ResultMatch;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Both decoded structures are handed over in read order.
							bool __success = ResultMatch ( remote,__rmiContext , objMvp , objResult ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_ResultMatch);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.ResultMatch;
								__after.rmiName = RmiName_ResultMatch;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// IngameBroadcastMessage reads atkId and then targetId, both ints.
					case Common.IngameBroadcastMessage:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int atkId;
							Nettention.Proud.Marshaler.Read(__msg,out atkId);
							int targetId;
							Nettention.Proud.Marshaler.Read(__msg,out targetId);
													core.PostCheckReadMessage(__msg,RmiName_IngameBroadcastMessage);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an atkId of 4 and a targetId of 8 give "4,8,".
								__text = __text + atkId.ToString() + ",";
								__text = __text + targetId.ToString() + ",";
								NotifyCallFromStub(Common.IngameBroadcastMessage, RmiName_IngameBroadcastMessage , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.IngameBroadcastMessage;
								__before.rmiName = RmiName_IngameBroadcastMessage;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = IngameBroadcastMessage ( remote,__rmiContext , atkId , targetId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_IngameBroadcastMessage);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.IngameBroadcastMessage;
								__after.rmiName = RmiName_IngameBroadcastMessage;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// DailyReward carries one int, gold. UpdateGold uses the same layout under
					// another ID.
					case Common.DailyReward:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int gold;
							Nettention.Proud.Marshaler.Read(__msg,out gold);
													core.PostCheckReadMessage(__msg,RmiName_DailyReward);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a gold of 500 gives "500,".
								__text = __text + gold.ToString() + ",";
								NotifyCallFromStub(Common.DailyReward, RmiName_DailyReward , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.DailyReward;
								__before.rmiName = RmiName_DailyReward;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = DailyReward ( remote,__rmiContext , gold ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_DailyReward);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.DailyReward;
								__after.rmiName = RmiName_DailyReward;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateOil mixes widths in this order: a short reservedOil, a long
					// reservedTime, and a short freeOil. Each out variable's type picks the
					// matching Read overload, so the declared types fix the wire layout.
					case Common.UpdateOil:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							short reservedOil;
							Nettention.Proud.Marshaler.Read(__msg,out reservedOil);
							long reservedTime;
							Nettention.Proud.Marshaler.Read(__msg,out reservedTime);
							short freeOil;
							Nettention.Proud.Marshaler.Read(__msg,out freeOil);
													core.PostCheckReadMessage(__msg,RmiName_UpdateOil);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: the values 5, 1234 and 2 give "5,1234,2,".
								__text = __text + reservedOil.ToString() + ",";
								__text = __text + reservedTime.ToString() + ",";
								__text = __text + freeOil.ToString() + ",";
								NotifyCallFromStub(Common.UpdateOil, RmiName_UpdateOil , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateOil;
								__before.rmiName = RmiName_UpdateOil;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler's parameters must accept short, long and short in this
							// order.
							bool __success = UpdateOil ( remote,__rmiContext , reservedOil , reservedTime , freeOil ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateOil);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateOil;
								__after.rmiName = RmiName_UpdateOil;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateOilMax carries a single short, oilMax.
					case Common.UpdateOilMax:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							short oilMax;
							Nettention.Proud.Marshaler.Read(__msg,out oilMax);
													core.PostCheckReadMessage(__msg,RmiName_UpdateOilMax);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an oilMax of 30 gives "30,".
								__text = __text + oilMax.ToString() + ",";
								NotifyCallFromStub(Common.UpdateOilMax, RmiName_UpdateOilMax , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateOilMax;
								__before.rmiName = RmiName_UpdateOilMax;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateOilMax ( remote,__rmiContext , oilMax ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateOilMax);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateOilMax;
								__after.rmiName = RmiName_UpdateOilMax;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateGold reads one int gold, in the same layout as DailyReward.
					case Common.UpdateGold:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int gold;
							Nettention.Proud.Marshaler.Read(__msg,out gold);
													core.PostCheckReadMessage(__msg,RmiName_UpdateGold);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + gold.ToString() + ",";
								NotifyCallFromStub(Common.UpdateGold, RmiName_UpdateGold , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateGold;
								__before.rmiName = RmiName_UpdateGold;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// gold is forwarded as read.
							bool __success = UpdateGold ( remote,__rmiContext , gold ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateGold);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateGold;
								__after.rmiName = RmiName_UpdateGold;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRank carries one int, rank.
					case Common.UpdateRank:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int rank;
							Nettention.Proud.Marshaler.Read(__msg,out rank);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRank);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a rank of 1 gives "1,".
								__text = __text + rank.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRank, RmiName_UpdateRank , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRank;
								__before.rmiName = RmiName_UpdateRank;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateRank ( remote,__rmiContext , rank ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRank);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRank;
								__after.rmiName = RmiName_UpdateRank;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateCash carries one int, cash.
					case Common.UpdateCash:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int cash;
							Nettention.Proud.Marshaler.Read(__msg,out cash);
													core.PostCheckReadMessage(__msg,RmiName_UpdateCash);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + cash.ToString() + ",";
								NotifyCallFromStub(Common.UpdateCash, RmiName_UpdateCash , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateCash;
								__before.rmiName = RmiName_UpdateCash;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// cash is forwarded unchanged.
							bool __success = UpdateCash ( remote,__rmiContext , cash ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateCash);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateCash;
								__after.rmiName = RmiName_UpdateCash;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateTankRank carries one short, tankRank, not an int.
					case Common.UpdateTankRank:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							short tankRank;
							Nettention.Proud.Marshaler.Read(__msg,out tankRank);
													core.PostCheckReadMessage(__msg,RmiName_UpdateTankRank);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a tankRank of 3 gives "3,".
								__text = __text + tankRank.ToString() + ",";
								NotifyCallFromStub(Common.UpdateTankRank, RmiName_UpdateTankRank , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateTankRank;
								__before.rmiName = RmiName_UpdateTankRank;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateTankRank ( remote,__rmiContext , tankRank ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateTankRank);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateTankRank;
								__after.rmiName = RmiName_UpdateTankRank;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateNickname carries one string, nickname.
					case Common.UpdateNickname:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							string nickname;
							Nettention.Proud.Marshaler.Read(__msg,out nickname);
													core.PostCheckReadMessage(__msg,RmiName_UpdateNickname);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + nickname.ToString() + ",";
								NotifyCallFromStub(Common.UpdateNickname, RmiName_UpdateNickname , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateNickname;
								__before.rmiName = RmiName_UpdateNickname;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler receives the decoded string.
							bool __success = UpdateNickname ( remote,__rmiContext , nickname ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateNickname);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateNickname;
								__after.rmiName = RmiName_UpdateNickname;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateTankCommand reads a Defined.TankInfo through CustomMarshaler, named
					// commandInfo here, followed by an int crewCount through the library
					// marshaler.
					case Common.UpdateTankCommand:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.TankInfo commandInfo;
							CustomMarshaler.Read(__msg,out commandInfo);
							int crewCount;
							Nettention.Proud.Marshaler.Read(__msg,out crewCount);
													core.PostCheckReadMessage(__msg,RmiName_UpdateTankCommand);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// The trace is TankInfo's ToString, then the crewCount and a
								// comma.
								__text = __text + commandInfo.ToString() + ",";
								__text = __text + crewCount.ToString() + ",";
								NotifyCallFromStub(Common.UpdateTankCommand, RmiName_UpdateTankCommand , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateTankCommand;
								__before.rmiName = RmiName_UpdateTankCommand;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// commandInfo and crewCount are passed in read order.
							bool __success = UpdateTankCommand ( remote,__rmiContext , commandInfo , crewCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateTankCommand);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateTankCommand;
								__after.rmiName = RmiName_UpdateTankCommand;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateMetal carries one Defined.MetalInfo, read through CustomMarshaler.
					case Common.UpdateMetal:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.MetalInfo metalInfo;
							CustomMarshaler.Read(__msg,out metalInfo);
													core.PostCheckReadMessage(__msg,RmiName_UpdateMetal);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + metalInfo.ToString() + ",";
								NotifyCallFromStub(Common.UpdateMetal, RmiName_UpdateMetal , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateMetal;
								__before.rmiName = RmiName_UpdateMetal;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded MetalInfo goes straight to the handler.
							bool __success = UpdateMetal ( remote,__rmiContext , metalInfo ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateMetal);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateMetal;
								__after.rmiName = RmiName_UpdateMetal;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateMap carries one int, mapId, in the same layout as ChangeRoomMap.
					case Common.UpdateMap:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int mapId;
							Nettention.Proud.Marshaler.Read(__msg,out mapId);
													core.PostCheckReadMessage(__msg,RmiName_UpdateMap);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a mapId of 6 gives "6,".
								__text = __text + mapId.ToString() + ",";
								NotifyCallFromStub(Common.UpdateMap, RmiName_UpdateMap , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateMap;
								__before.rmiName = RmiName_UpdateMap;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateMap ( remote,__rmiContext , mapId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateMap);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateMap;
								__after.rmiName = RmiName_UpdateMap;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateFriendInfo carries one Defined.FriendData, read through
					// CustomMarshaler.
					case Common.UpdateFriendInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.FriendData friendInfo;
							CustomMarshaler.Read(__msg,out friendInfo);
													core.PostCheckReadMessage(__msg,RmiName_UpdateFriendInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + friendInfo.ToString() + ",";
								NotifyCallFromStub(Common.UpdateFriendInfo, RmiName_UpdateFriendInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateFriendInfo;
								__before.rmiName = RmiName_UpdateFriendInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets the decoded FriendData.
							bool __success = UpdateFriendInfo ( remote,__rmiContext , friendInfo ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateFriendInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateFriendInfo;
								__after.rmiName = RmiName_UpdateFriendInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelTankCommand has no parameters, so the trace text stays empty.
					case Common.CancelTankCommand:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_CancelTankCommand);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.CancelTankCommand, RmiName_CancelTankCommand , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelTankCommand;
								__before.rmiName = RmiName_CancelTankCommand;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context are passed.
							bool __success = CancelTankCommand ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelTankCommand);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelTankCommand;
								__after.rmiName = RmiName_CancelTankCommand;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CreateCard carries one Defined.CardInfo, the same type that RoomMemberInfo
					// reads as its last value.
					case Common.CreateCard:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.CardInfo cardInfo;
							CustomMarshaler.Read(__msg,out cardInfo);
													core.PostCheckReadMessage(__msg,RmiName_CreateCard);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + cardInfo.ToString() + ",";
								NotifyCallFromStub(Common.CreateCard, RmiName_CreateCard , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CreateCard;
								__before.rmiName = RmiName_CreateCard;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// cardInfo is passed through as decoded.
							bool __success = CreateCard ( remote,__rmiContext , cardInfo ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CreateCard);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CreateCard;
								__after.rmiName = RmiName_CreateCard;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelCreateCard has no parameters.
					case Common.CancelCreateCard:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_CancelCreateCard);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.CancelCreateCard, RmiName_CancelCreateCard , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelCreateCard;
								__before.rmiName = RmiName_CancelCreateCard;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets remote and the context only.
							bool __success = CancelCreateCard ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelCreateCard);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelCreateCard;
								__after.rmiName = RmiName_CancelCreateCard;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateTankCrewChange reads an int tankId and then a System.Guid named
					// tankType. The Guid overload of Marshaler.Read is picked by the variable's
					// type.
					case Common.UpdateTankCrewChange:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int tankId;
							Nettention.Proud.Marshaler.Read(__msg,out tankId);
							System.Guid tankType;
							Nettention.Proud.Marshaler.Read(__msg,out tankType);
													core.PostCheckReadMessage(__msg,RmiName_UpdateTankCrewChange);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + tankId.ToString() + ",";
								// Guid.ToString uses the hyphenated 36-character form, so the
								// trace reads like "12," followed by that form and a comma.
								__text = __text + tankType.ToString() + ",";
								NotifyCallFromStub(Common.UpdateTankCrewChange, RmiName_UpdateTankCrewChange , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateTankCrewChange;
								__before.rmiName = RmiName_UpdateTankCrewChange;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// tankId and tankType are passed in read order.
							bool __success = UpdateTankCrewChange ( remote,__rmiContext , tankId , tankType ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateTankCrewChange);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateTankCrewChange;
								__after.rmiName = RmiName_UpdateTankCrewChange;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelTankCrewChange has no parameters.
					case Common.CancelTankCrewChange:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_CancelTankCrewChange);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.CancelTankCrewChange, RmiName_CancelTankCrewChange , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelTankCrewChange;
								__before.rmiName = RmiName_CancelTankCrewChange;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context reach the handler.
							bool __success = CancelTankCrewChange ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelTankCrewChange);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelTankCrewChange;
								__after.rmiName = RmiName_CancelTankCrewChange;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// AchieveComplete carries one int, achieveCount.
					case Common.AchieveComplete:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int achieveCount;
							Nettention.Proud.Marshaler.Read(__msg,out achieveCount);
													core.PostCheckReadMessage(__msg,RmiName_AchieveComplete);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an achieveCount of 2 gives "2,".
								__text = __text + achieveCount.ToString() + ",";
								NotifyCallFromStub(Common.AchieveComplete, RmiName_AchieveComplete , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.AchieveComplete;
								__before.rmiName = RmiName_AchieveComplete;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = AchieveComplete ( remote,__rmiContext , achieveCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_AchieveComplete);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.AchieveComplete;
								__after.rmiName = RmiName_AchieveComplete;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateBuyShopResource carries one int named sign. The stub forwards it
					// without checking its value.
					case Common.UpdateBuyShopResource:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int sign;
							Nettention.Proud.Marshaler.Read(__msg,out sign);
													core.PostCheckReadMessage(__msg,RmiName_UpdateBuyShopResource);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a sign of -1 gives "-1,".
								__text = __text + sign.ToString() + ",";
								NotifyCallFromStub(Common.UpdateBuyShopResource, RmiName_UpdateBuyShopResource , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateBuyShopResource;
								__before.rmiName = RmiName_UpdateBuyShopResource;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateBuyShopResource ( remote,__rmiContext , sign ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateBuyShopResource);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateBuyShopResource;
								__after.rmiName = RmiName_UpdateBuyShopResource;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelBuyShopResource has no parameters.
					case Common.CancelBuyShopResource:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_CancelBuyShopResource);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.CancelBuyShopResource, RmiName_CancelBuyShopResource , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelBuyShopResource;
								__before.rmiName = RmiName_CancelBuyShopResource;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets remote and the context only.
							bool __success = CancelBuyShopResource ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelBuyShopResource);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelBuyShopResource;
								__after.rmiName = RmiName_CancelBuyShopResource;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// FailedTankPartReinforce has no parameters.
					case Common.FailedTankPartReinforce:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_FailedTankPartReinforce);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.FailedTankPartReinforce, RmiName_FailedTankPartReinforce , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.FailedTankPartReinforce;
								__before.rmiName = RmiName_FailedTankPartReinforce;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context are passed.
							bool __success = FailedTankPartReinforce ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_FailedTankPartReinforce);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.FailedTankPartReinforce;
								__after.rmiName = RmiName_FailedTankPartReinforce;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// SuccessSellCard has no parameters.
					case Common.SuccessSellCard:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_SuccessSellCard);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.SuccessSellCard, RmiName_SuccessSellCard , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.SuccessSellCard;
								__before.rmiName = RmiName_SuccessSellCard;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets remote and the context only.
							bool __success = SuccessSellCard ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_SuccessSellCard);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.SuccessSellCard;
								__after.rmiName = RmiName_SuccessSellCard;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelSellCard has no parameters.
					case Common.CancelSellCard:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_CancelSellCard);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.CancelSellCard, RmiName_CancelSellCard , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelSellCard;
								__before.rmiName = RmiName_CancelSellCard;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context reach the handler.
							bool __success = CancelSellCard ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelSellCard);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelSellCard;
								__after.rmiName = RmiName_CancelSellCard;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateNoticeData carries one Defined.NoticeData, read through
					// CustomMarshaler.
					case Common.UpdateNoticeData:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.NoticeData noticeData;
							CustomMarshaler.Read(__msg,out noticeData);
													core.PostCheckReadMessage(__msg,RmiName_UpdateNoticeData);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + noticeData.ToString() + ",";
								NotifyCallFromStub(Common.UpdateNoticeData, RmiName_UpdateNoticeData , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateNoticeData;
								__before.rmiName = RmiName_UpdateNoticeData;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded NoticeData is forwarded unchanged.
							bool __success = UpdateNoticeData ( remote,__rmiContext , noticeData ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateNoticeData);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateNoticeData;
								__after.rmiName = RmiName_UpdateNoticeData;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// SuccessBuyStarterKit carries one short, kitType.
					case Common.SuccessBuyStarterKit:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							short kitType;
							Nettention.Proud.Marshaler.Read(__msg,out kitType);
													core.PostCheckReadMessage(__msg,RmiName_SuccessBuyStarterKit);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a kitType of 1 gives "1,".
								__text = __text + kitType.ToString() + ",";
								NotifyCallFromStub(Common.SuccessBuyStarterKit, RmiName_SuccessBuyStarterKit , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.SuccessBuyStarterKit;
								__before.rmiName = RmiName_SuccessBuyStarterKit;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = SuccessBuyStarterKit ( remote,__rmiContext , kitType ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_SuccessBuyStarterKit);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.SuccessBuyStarterKit;
								__after.rmiName = RmiName_SuccessBuyStarterKit;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// CancelBuyStarterKit has no parameters.
					case Common.CancelBuyStarterKit:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_CancelBuyStarterKit);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.CancelBuyStarterKit, RmiName_CancelBuyStarterKit , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.CancelBuyStarterKit;
								__before.rmiName = RmiName_CancelBuyStarterKit;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets remote and the context only.
							bool __success = CancelBuyStarterKit ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_CancelBuyStarterKit);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.CancelBuyStarterKit;
								__after.rmiName = RmiName_CancelBuyStarterKit;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateAIPlayer reads int userHostID and then int teamId. userHostID is an
					// ordinary int read from the body, separate from the remote host ID taken from
					// pa.
					case Common.UpdateAIPlayer:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int userHostID;
							Nettention.Proud.Marshaler.Read(__msg,out userHostID);
							int teamId;
							Nettention.Proud.Marshaler.Read(__msg,out teamId);
													core.PostCheckReadMessage(__msg,RmiName_UpdateAIPlayer);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a userHostID of 10 and a teamId of 1 give
								// "10,1,".
								__text = __text + userHostID.ToString() + ",";
								__text = __text + teamId.ToString() + ",";
								NotifyCallFromStub(Common.UpdateAIPlayer, RmiName_UpdateAIPlayer , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateAIPlayer;
								__before.rmiName = RmiName_UpdateAIPlayer;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Both ints go to the handler after remote and the context, so the
							// handler sees remote and userHostID side by side.
							bool __success = UpdateAIPlayer ( remote,__rmiContext , userHostID , teamId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateAIPlayer);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateAIPlayer;
								__after.rmiName = RmiName_UpdateAIPlayer;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateAIIdentifier reads serial and then type, both ints, with the same
					// two-int shape as SetIdentifier.
					case Common.UpdateAIIdentifier:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int serial;
							Nettention.Proud.Marshaler.Read(__msg,out serial);
							int type;
							Nettention.Proud.Marshaler.Read(__msg,out type);
													core.PostCheckReadMessage(__msg,RmiName_UpdateAIIdentifier);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a serial of 4 and a type of 2 give "4,2,".
								__text = __text + serial.ToString() + ",";
								__text = __text + type.ToString() + ",";
								NotifyCallFromStub(Common.UpdateAIIdentifier, RmiName_UpdateAIIdentifier , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateAIIdentifier;
								__before.rmiName = RmiName_UpdateAIIdentifier;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateAIIdentifier ( remote,__rmiContext , serial , type ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateAIIdentifier);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateAIIdentifier;
								__after.rmiName = RmiName_UpdateAIIdentifier;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateAIInfo reads an int userHostID through the library and then a
					// Defined.AIInfo through CustomMarshaler.
					case Common.UpdateAIInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int userHostID;
							Nettention.Proud.Marshaler.Read(__msg,out userHostID);
							Defined.AIInfo aiInfo;
							CustomMarshaler.Read(__msg,out aiInfo);
													core.PostCheckReadMessage(__msg,RmiName_UpdateAIInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// The trace is the int, then AIInfo's ToString, each followed by a
								// comma.
								__text = __text + userHostID.ToString() + ",";
								__text = __text + aiInfo.ToString() + ",";
								NotifyCallFromStub(Common.UpdateAIInfo, RmiName_UpdateAIInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateAIInfo;
								__before.rmiName = RmiName_UpdateAIInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// userHostID and aiInfo are passed in read order.
							bool __success = UpdateAIInfo ( remote,__rmiContext , userHostID , aiInfo ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateAIInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateAIInfo;
								__after.rmiName = RmiName_UpdateAIInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateWaveInfo carries one Defined.WaveData named data.
					case Common.UpdateWaveInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.WaveData data;
							CustomMarshaler.Read(__msg,out data);
													core.PostCheckReadMessage(__msg,RmiName_UpdateWaveInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + data.ToString() + ",";
								NotifyCallFromStub(Common.UpdateWaveInfo, RmiName_UpdateWaveInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateWaveInfo;
								__before.rmiName = RmiName_UpdateWaveInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded WaveData is forwarded as is.
							bool __success = UpdateWaveInfo ( remote,__rmiContext , data ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateWaveInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateWaveInfo;
								__after.rmiName = RmiName_UpdateWaveInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// ResultVerify carries one int, result.
					case Common.ResultVerify:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int result;
							Nettention.Proud.Marshaler.Read(__msg,out result);
													core.PostCheckReadMessage(__msg,RmiName_ResultVerify);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a result of 0 gives "0,".
								__text = __text + result.ToString() + ",";
								NotifyCallFromStub(Common.ResultVerify, RmiName_ResultVerify , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.ResultVerify;
								__before.rmiName = RmiName_ResultVerify;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = ResultVerify ( remote,__rmiContext , result ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_ResultVerify);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.ResultVerify;
								__after.rmiName = RmiName_ResultVerify;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRankingData carries one Defined.RankingData. UpdateRankingUser,
					// UpdateRankingFriends, UpdateRankingOtherPlayer and UpdateSearchID read this
					// same type too, so only the RmiID decides which handler receives it.
					case Common.UpdateRankingData:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.RankingData rankinguser;
							CustomMarshaler.Read(__msg,out rankinguser);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRankingData);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + rankinguser.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRankingData, RmiName_UpdateRankingData , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRankingData;
								__before.rmiName = RmiName_UpdateRankingData;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets the decoded RankingData named rankinguser.
							bool __success = UpdateRankingData ( remote,__rmiContext , rankinguser ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRankingData);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRankingData;
								__after.rmiName = RmiName_UpdateRankingData;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRankingUser reads the same single Defined.RankingData as
					// UpdateRankingData, under its own ID and name.
					case Common.UpdateRankingUser:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.RankingData rankinguser;
							CustomMarshaler.Read(__msg,out rankinguser);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRankingUser);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + rankinguser.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRankingUser, RmiName_UpdateRankingUser , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRankingUser;
								__before.rmiName = RmiName_UpdateRankingUser;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// rankinguser is forwarded unchanged.
							bool __success = UpdateRankingUser ( remote,__rmiContext , rankinguser ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRankingUser);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRankingUser;
								__after.rmiName = RmiName_UpdateRankingUser;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRankingFriends also reads a single Defined.RankingData.
					case Common.UpdateRankingFriends:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.RankingData rankinguser;
							CustomMarshaler.Read(__msg,out rankinguser);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRankingFriends);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + rankinguser.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRankingFriends, RmiName_UpdateRankingFriends , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRankingFriends;
								__before.rmiName = RmiName_UpdateRankingFriends;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler receives the decoded rankinguser.
							bool __success = UpdateRankingFriends ( remote,__rmiContext , rankinguser ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRankingFriends);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRankingFriends;
								__after.rmiName = RmiName_UpdateRankingFriends;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// NotifyMemberLeave has no parameters.
					case Common.NotifyMemberLeave:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_NotifyMemberLeave);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.NotifyMemberLeave, RmiName_NotifyMemberLeave , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.NotifyMemberLeave;
								__before.rmiName = RmiName_NotifyMemberLeave;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context are passed.
							bool __success = NotifyMemberLeave ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_NotifyMemberLeave);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.NotifyMemberLeave;
								__after.rmiName = RmiName_NotifyMemberLeave;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateMailbox carries one Defined.MailboxData, read through CustomMarshaler.
					case Common.UpdateMailbox:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.MailboxData data;
							CustomMarshaler.Read(__msg,out data);
													core.PostCheckReadMessage(__msg,RmiName_UpdateMailbox);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + data.ToString() + ",";
								NotifyCallFromStub(Common.UpdateMailbox, RmiName_UpdateMailbox , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateMailbox;
								__before.rmiName = RmiName_UpdateMailbox;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded MailboxData goes to the handler.
							bool __success = UpdateMailbox ( remote,__rmiContext , data ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateMailbox);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateMailbox;
								__after.rmiName = RmiName_UpdateMailbox;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateSearchID reads a Defined.RankingData named data, the same type used by
					// the ranking calls.
					case Common.UpdateSearchID:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.RankingData data;
							CustomMarshaler.Read(__msg,out data);
													core.PostCheckReadMessage(__msg,RmiName_UpdateSearchID);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + data.ToString() + ",";
								NotifyCallFromStub(Common.UpdateSearchID, RmiName_UpdateSearchID , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateSearchID;
								__before.rmiName = RmiName_UpdateSearchID;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// data is forwarded as decoded.
							bool __success = UpdateSearchID ( remote,__rmiContext , data ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateSearchID);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateSearchID;
								__after.rmiName = RmiName_UpdateSearchID;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateAddFriend carries one int, friendAddState.
					case Common.UpdateAddFriend:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int friendAddState;
							Nettention.Proud.Marshaler.Read(__msg,out friendAddState);
													core.PostCheckReadMessage(__msg,RmiName_UpdateAddFriend);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a friendAddState of 1 gives "1,".
								__text = __text + friendAddState.ToString() + ",";
								NotifyCallFromStub(Common.UpdateAddFriend, RmiName_UpdateAddFriend , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateAddFriend;
								__before.rmiName = RmiName_UpdateAddFriend;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateAddFriend ( remote,__rmiContext , friendAddState ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateAddFriend);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateAddFriend;
								__after.rmiName = RmiName_UpdateAddFriend;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRemoveFriend carries one int named diffScore.
					case Common.UpdateRemoveFriend:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int diffScore;
							Nettention.Proud.Marshaler.Read(__msg,out diffScore);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRemoveFriend);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a diffScore of -5 gives "-5,".
								__text = __text + diffScore.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRemoveFriend, RmiName_UpdateRemoveFriend , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRemoveFriend;
								__before.rmiName = RmiName_UpdateRemoveFriend;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateRemoveFriend ( remote,__rmiContext , diffScore ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRemoveFriend);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRemoveFriend;
								__after.rmiName = RmiName_UpdateRemoveFriend;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRankingOtherPlayer reads one Defined.RankingData, like the other
					// ranking calls.
					case Common.UpdateRankingOtherPlayer:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.RankingData rankinguser;
							CustomMarshaler.Read(__msg,out rankinguser);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRankingOtherPlayer);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + rankinguser.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRankingOtherPlayer, RmiName_UpdateRankingOtherPlayer , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRankingOtherPlayer;
								__before.rmiName = RmiName_UpdateRankingOtherPlayer;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// rankinguser is passed through unchanged.
							bool __success = UpdateRankingOtherPlayer ( remote,__rmiContext , rankinguser ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRankingOtherPlayer);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRankingOtherPlayer;
								__after.rmiName = RmiName_UpdateRankingOtherPlayer;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateSetNewPassword carries one int, newPassword. It is decoded and passed
					// to the handler like any other int.
					case Common.UpdateSetNewPassword:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int newPassword;
							Nettention.Proud.Marshaler.Read(__msg,out newPassword);
													core.PostCheckReadMessage(__msg,RmiName_UpdateSetNewPassword);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// This is the one case whose trace does not call ToString on its
								// parameter. It writes the fixed "****," instead, so the value
								// never enters the notification text. The profiling summaries
								// carry no parameter values in any case.
								__text = __text + "****" + ",";
								NotifyCallFromStub(Common.UpdateSetNewPassword, RmiName_UpdateSetNewPassword , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateSetNewPassword;
								__before.rmiName = RmiName_UpdateSetNewPassword;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler still receives the real newPassword value; only the
							// trace text is masked.
							bool __success = UpdateSetNewPassword ( remote,__rmiContext , newPassword ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateSetNewPassword);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateSetNewPassword;
								__after.rmiName = RmiName_UpdateSetNewPassword;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateMailCount carries one int, mailboxCount.
					case Common.UpdateMailCount:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int mailboxCount;
							Nettention.Proud.Marshaler.Read(__msg,out mailboxCount);
													core.PostCheckReadMessage(__msg,RmiName_UpdateMailCount);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a mailboxCount of 3 gives "3,".
								__text = __text + mailboxCount.ToString() + ",";
								NotifyCallFromStub(Common.UpdateMailCount, RmiName_UpdateMailCount , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateMailCount;
								__before.rmiName = RmiName_UpdateMailCount;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateMailCount ( remote,__rmiContext , mailboxCount ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateMailCount);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateMailCount;
								__after.rmiName = RmiName_UpdateMailCount;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdatePremiumService carries one Defined.PremiumServiceInfo, read through
					// CustomMarshaler.
					case Common.UpdatePremiumService:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.PremiumServiceInfo premiumService;
							CustomMarshaler.Read(__msg,out premiumService);
													core.PostCheckReadMessage(__msg,RmiName_UpdatePremiumService);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + premiumService.ToString() + ",";
								NotifyCallFromStub(Common.UpdatePremiumService, RmiName_UpdatePremiumService , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdatePremiumService;
								__before.rmiName = RmiName_UpdatePremiumService;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded PremiumServiceInfo is forwarded unchanged.
							bool __success = UpdatePremiumService ( remote,__rmiContext , premiumService ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdatePremiumService);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdatePremiumService;
								__after.rmiName = RmiName_UpdatePremiumService;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateMyFriendOnServer carries one Defined.UserPicData named data.
					case Common.UpdateMyFriendOnServer:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.UserPicData data;
							CustomMarshaler.Read(__msg,out data);
													core.PostCheckReadMessage(__msg,RmiName_UpdateMyFriendOnServer);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + data.ToString() + ",";
								NotifyCallFromStub(Common.UpdateMyFriendOnServer, RmiName_UpdateMyFriendOnServer , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateMyFriendOnServer;
								__before.rmiName = RmiName_UpdateMyFriendOnServer;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets the decoded UserPicData.
							bool __success = UpdateMyFriendOnServer ( remote,__rmiContext , data ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateMyFriendOnServer);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateMyFriendOnServer;
								__after.rmiName = RmiName_UpdateMyFriendOnServer;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateResultDuplicateLogin has no parameters.
					case Common.UpdateResultDuplicateLogin:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_UpdateResultDuplicateLogin);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.UpdateResultDuplicateLogin, RmiName_UpdateResultDuplicateLogin , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateResultDuplicateLogin;
								__before.rmiName = RmiName_UpdateResultDuplicateLogin;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context reach the handler.
							bool __success = UpdateResultDuplicateLogin ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateResultDuplicateLogin);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateResultDuplicateLogin;
								__after.rmiName = RmiName_UpdateResultDuplicateLogin;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateTutorialReward has no parameters.
					case Common.UpdateTutorialReward:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_UpdateTutorialReward);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.UpdateTutorialReward, RmiName_UpdateTutorialReward , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateTutorialReward;
								__before.rmiName = RmiName_UpdateTutorialReward;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The handler gets remote and the context only.
							bool __success = UpdateTutorialReward ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateTutorialReward);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateTutorialReward;
								__after.rmiName = RmiName_UpdateTutorialReward;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// SendInviteMessage reads a string senderName and then an int roomNumber. The
					// string's encoded length determines where the int read starts.
					case Common.SendInviteMessage:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							string senderName;
							Nettention.Proud.Marshaler.Read(__msg,out senderName);
							int roomNumber;
							Nettention.Proud.Marshaler.Read(__msg,out roomNumber);
													core.PostCheckReadMessage(__msg,RmiName_SendInviteMessage);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: "ann" and 12 give "ann,12,".
								__text = __text + senderName.ToString() + ",";
								__text = __text + roomNumber.ToString() + ",";
								NotifyCallFromStub(Common.SendInviteMessage, RmiName_SendInviteMessage , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.SendInviteMessage;
								__before.rmiName = RmiName_SendInviteMessage;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// senderName and roomNumber are passed in read order.
							bool __success = SendInviteMessage ( remote,__rmiContext , senderName , roomNumber ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_SendInviteMessage);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.SendInviteMessage;
								__after.rmiName = RmiName_SendInviteMessage;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateInviteRoomInfo carries one Defined.InviteData. It is named message
					// here, which is separate from the __msg being read.
					case Common.UpdateInviteRoomInfo:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							Defined.InviteData message;
							CustomMarshaler.Read(__msg,out message);
													core.PostCheckReadMessage(__msg,RmiName_UpdateInviteRoomInfo);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								__text = __text + message.ToString() + ",";
								NotifyCallFromStub(Common.UpdateInviteRoomInfo, RmiName_UpdateInviteRoomInfo , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateInviteRoomInfo;
								__before.rmiName = RmiName_UpdateInviteRoomInfo;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// The decoded InviteData is forwarded as is.
							bool __success = UpdateInviteRoomInfo ( remote,__rmiContext , message ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateInviteRoomInfo);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateInviteRoomInfo;
								__after.rmiName = RmiName_UpdateInviteRoomInfo;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// FaildJoinInivteRoom carries one int errorCode, in the same layout as
					// JoinResult and CancelMatching.
					case Common.FaildJoinInivteRoom:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int errorCode;
							Nettention.Proud.Marshaler.Read(__msg,out errorCode);
													core.PostCheckReadMessage(__msg,RmiName_FaildJoinInivteRoom);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: an errorCode of 2 gives "2,".
								__text = __text + errorCode.ToString() + ",";
								NotifyCallFromStub(Common.FaildJoinInivteRoom, RmiName_FaildJoinInivteRoom , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.FaildJoinInivteRoom;
								__before.rmiName = RmiName_FaildJoinInivteRoom;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = FaildJoinInivteRoom ( remote,__rmiContext , errorCode ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_FaildJoinInivteRoom);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.FaildJoinInivteRoom;
								__after.rmiName = RmiName_FaildJoinInivteRoom;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateProductBuys carries one int, productId.
					case Common.UpdateProductBuys:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int productId;
							Nettention.Proud.Marshaler.Read(__msg,out productId);
													core.PostCheckReadMessage(__msg,RmiName_UpdateProductBuys);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a productId of 101 gives "101,".
								__text = __text + productId.ToString() + ",";
								NotifyCallFromStub(Common.UpdateProductBuys, RmiName_UpdateProductBuys , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateProductBuys;
								__before.rmiName = RmiName_UpdateProductBuys;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateProductBuys ( remote,__rmiContext , productId ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateProductBuys);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateProductBuys;
								__after.rmiName = RmiName_UpdateProductBuys;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRecodeData reads int playCount and then int score.
					case Common.UpdateRecodeData:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int playCount;
							Nettention.Proud.Marshaler.Read(__msg,out playCount);
							int score;
							Nettention.Proud.Marshaler.Read(__msg,out score);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRecodeData);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a playCount of 10 and a score of 250 give
								// "10,250,".
								__text = __text + playCount.ToString() + ",";
								__text = __text + score.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRecodeData, RmiName_UpdateRecodeData , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRecodeData;
								__before.rmiName = RmiName_UpdateRecodeData;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// playCount and score are passed in read order.
							bool __success = UpdateRecodeData ( remote,__rmiContext , playCount , score ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRecodeData);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRecodeData;
								__after.rmiName = RmiName_UpdateRecodeData;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// UpdateRaidTimeLimit carries one int, raidMinute. It has the same name as
					// RoomInfo's third value but is sent on its own here.
					case Common.UpdateRaidTimeLimit:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

							int raidMinute;
							Nettention.Proud.Marshaler.Read(__msg,out raidMinute);
													core.PostCheckReadMessage(__msg,RmiName_UpdateRaidTimeLimit);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								// Trace example: a raidMinute of 15 gives "15,".
								__text = __text + raidMinute.ToString() + ",";
								NotifyCallFromStub(Common.UpdateRaidTimeLimit, RmiName_UpdateRaidTimeLimit , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.UpdateRaidTimeLimit;
								__before.rmiName = RmiName_UpdateRaidTimeLimit;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							bool __success = UpdateRaidTimeLimit ( remote,__rmiContext , raidMinute ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_UpdateRaidTimeLimit);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.UpdateRaidTimeLimit;
								__after.rmiName = RmiName_UpdateRaidTimeLimit;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
					// FailedDeleteFriend has no parameters.
					case Common.FailedDeleteFriend:
						{
							Nettention.Proud.RmiContext __rmiContext = new Nettention.Proud.RmiContext();
							__rmiContext.sentFrom = pa.RemoteHostID;
							__rmiContext.relayed = pa.IsRelayed;
							__rmiContext.hostTag = hostTag;
							__rmiContext.encryptMode = pa.EncryptMode;
							__rmiContext.compressMode = pa.CompressMode;

													core.PostCheckReadMessage(__msg,RmiName_FailedDeleteFriend);


							if(this.enableNotifyCallFromStub)
							{
								string __text = "";
								NotifyCallFromStub(Common.FailedDeleteFriend, RmiName_FailedDeleteFriend , __text);
							}

							if(this.enableStubProfiling)
							{
								Nettention.Proud.BeforeRmiSummary __before = new Nettention.Proud.BeforeRmiSummary();
								__before.rmiID = Common.FailedDeleteFriend;
								__before.rmiName = RmiName_FailedDeleteFriend;
								__before.hostID = remote;
								__before.hostTag = hostTag;
								BeforeRmiInvocation.Invoke(__before);
							}
							var __timeStarted = Nettention.Proud.PreciseCurrentTime.GetTimeMs();
							// Only remote and the context are passed.
							bool __success = FailedDeleteFriend ( remote,__rmiContext ) ;
							if(!__success)
							{
								core.ShowNotImplementedRmiWarning(RmiName_FailedDeleteFriend);

							}
							if(this.enableStubProfiling)
							{
								Nettention.Proud.AfterRmiSummary __after = new Nettention.Proud.AfterRmiSummary();
								__after.rmiID = Common.FailedDeleteFriend;
								__after.rmiName = RmiName_FailedDeleteFriend;
								__after.hostID = remote;
								__after.hostTag = hostTag;
								__after.elapsedTime = Nettention.Proud.PreciseCurrentTime.GetTimeMs()-__timeStarted;
								AfterRmiInvocation.Invoke(__after);
							}
						}
						return true;
				}; //switch(__rmiID)
			// This is reached only when no case matched. Every matched case returns from inside
			// the switch. The RmiID bytes already consumed are given back by restoring the saved
			// offset.
			__msg.ReadOffset = __msgReadOffset;
			// False marks the message as not handled by this stub. The message's read position is
			// left as it was on entry.
			return false;
		}

}

}
