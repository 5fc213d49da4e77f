// On the title: terms, e-mail login, new account, new password, notices, refusals, going on, credits and quit.
using System.Collections.Generic;
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TitleTests : Game
	{
		/// <summary>
		/// Show is given this dotted path and returns the nickname label's text. It is empty until
		/// a login completes, and reads like "Nickname : Tester" after one.
		/// </summary>
		const string Nick = "TitleCommand.ui.userName.text";
		const string State = "TitleCommand.ui.stateLabel.text";

		/// <summary>
		/// Assertions compare against whatever the string table returns for a key, not against a
		/// literal, so they follow the table's wording.
		/// </summary>
		static string Text(string key)
		{
			return StringTable.instance.GetString(key);
		}

		/// <summary>
		/// The activeSelf reply must equal the text "true". Any other reply, including an empty
		/// one, counts as inactive.
		/// </summary>
		bool Active(string path)
		{
			return Show(path + ".gameObject.activeSelf") == "true";
		}

		bool NoticeShown()
		{
			return Active("TitleCommand.ui.notice");
		}

		[Fact]
		public void AgreementNeedsBothToggles()
		{
			ToTitle();
			Do("set TitleCommand.toggleUsingAgree.value true");
			// The predicate is always false, so this simply lets 0.2 of waiting pass. That gives
			// the panel frames to react to the first toggle before the check that it is still
			// closed.
			Until(() => false, 0.2f);
			Assert.Equal("false", Show("TitleCommand.panelTitle.activeSelf"));
			Do("set TitleCommand.togglePersonalAgree.value true");
			// There is no wait before this check, so the second toggle must open the title panel
			// at once.
			Assert.Equal("true", Show("TitleCommand.panelTitle.activeSelf"));
			Assert.Equal("false", Show("TitleCommand.panelAgreement.activeSelf"));
			// Reading isAgree after ResetSingleton on SaveData checks that the agreement outlives
			// the instance that recorded it.
			ResetSingleton(typeof(SaveData));
			Assert.True(SaveData.instance.info.isAgree);
		}

		[Fact]
		public void LoginByEmailThenSavedIdLogsInByItself()
		{
			ToTitle();
			Login("not-an-email", "pass1234");
			// A malformed id is turned away in the message box, and the server state is still
			// SS_INIT a second later.
			Assert.Equal(Text("inputid"), Show("CharacterMessageBox.message.text"));
			Until(() => false, 1);
			Assert.Equal("SS_INIT", Show("Server.instance.serverState"));
			Do("call CharacterMessageBox.NextAction");

			// The state label as it reads at the end of each frame.
			List<string> states = new List<string>();
			// Only changes are recorded, because repeated frames are collapsed. For example,
			// frames reading A, A, B, A store [A, B, A].
			string Label()
			{
				string s = Show(State);
				if (states.Count == 0 || states[states.Count - 1] != s)
					states.Add(s);
				return s;
			}
			Do("set TitleCommand.ui.loginEvrenix.id.value test@example.com");
			Do("set TitleCommand.ui.loginEvrenix.password01.value wrong999");
			Do("call TitleCommand.OnLogin");
			// Refused: the title forgets the id and waits for another try.
			Assert.True(Until(() => {
				Label();
				// Both conditions must hold in the same poll. The state alone is not enough,
				// because the saved id must also have been cleared.
				return Show("Server.instance.serverState") == "SS_LOGINFAILED" && Show("SaveData.instance.info.id") == "";
			}), Log);
			Assert.Equal("", Show(Nick));

			Do("set TitleCommand.ui.loginEvrenix.password01.value pass1234");
			Do("call TitleCommand.OnLogin");
			Assert.True(Until(() => Label() == Text("completeserver")), Log);
			Assert.Equal("Nickname : Tester", Show(Nick));
			Assert.False(Active("TitleCommand.ui.loginEvrenix"));
			string[] order = { Text("waitversion"), Text("versionOK"), Text("waitinfo"), Text("completeserver") };
			// Filtering with order.Contains keeps only these four labels in the order they were
			// seen, so labels in between are ignored. A label missing, repeated after a change, or
			// out of order fails the check.
			Assert.Equal(order, states.Where(order.Contains));

			Do("call TitleCommand.NextAction");
			// keepPrefs keeps the saved id across the restart, so the nickname must come back
			// without the login window.
			Boot(keepPrefs: true);
			Assert.True(Until(() => Show(Nick) == "Nickname : Tester"), Log);
			Assert.False(Active("TitleCommand.ui.loginEvrenix"));

			// A saved id that goes without its password is refused: the login window comes back, and a typed login goes on.
			SaveData.instance.info.usePassword = false;
			// Save must run before Boot, or the changed flag would not be seen by the next start.
			SaveData.instance.Save();
			Boot(keepPrefs: true);
			Assert.True(Until(() => Active("TitleCommand.ui.loginEvrenix")), Log);
			Do("set TitleCommand.ui.loginEvrenix.id.value test@example.com");
			Do("set TitleCommand.ui.loginEvrenix.password01.value pass1234");
			Do("call TitleCommand.OnLogin");
			Assert.True(Until(() => Show(Nick) == "Nickname : Tester"), Log);
		}

		[Fact]
		public void NewAccountForUnknownId()
		{
			ToTitle();
			Login("new.player@example.com", "secret99");
			Assert.True(Until(() => Active("TitleCommand.ui.registerNewMember")), Log);
			// Submitting with the registration fields still empty must give the "Try Again!"
			// message and must not create an account.
			Do("call TitleCommand.OnSubmitNewAccount");
			Assert.Equal("Try Again!", Show("CharacterMessageBox.message.text"));
			Do("call CharacterMessageBox.NextAction");

			Do("set TitleCommand.ui.registerNewMember.id.value new.player@example.com");
			Do("set TitleCommand.ui.registerNewMember.password01.value secret99");
			Do("set TitleCommand.ui.registerNewMember.password02.value secret99");
			Do("call TitleCommand.OnSubmitNewAccount");
			Assert.True(Until(() => Show(Nick) == "Nickname : new.player"), Log);
			GameServer.Account a = StandInServers.GameServer.accounts["new.player@example.com"];
			Assert.Equal("secret99", a.password);
			Assert.Equal("new.player", a.data.nickname);
		}

		[Fact]
		public void NewPasswordForAccountWithoutOne()
		{
			ToTitle();
			// An empty password leads to the new-password window, with the id already filled in.
			Login("nopass@example.com", "");
			Assert.True(Until(() => Active("TitleCommand.ui.newPassword")), Log);
			Assert.Equal("nopass@example.com", Show("TitleCommand.ui.newPassword.id.value"));
			Do("set TitleCommand.ui.newPassword.password01.value fresh123");
			Do("set TitleCommand.ui.newPassword.password02.value fresh123");
			Do("call TitleCommand.OnSubmitNewPassword");
			Assert.True(Until(() => ServerAlert.IsActive()), Log);
			Assert.Equal(Text("succSetPassword"), Show("ServerAlert.message.text"));
			Assert.Equal("fresh123", StandInServers.GameServer.accounts["nopass@example.com"].password);
			// The flag is checked after ResetSingleton, so it must have been saved and not only
			// set in memory.
			ResetSingleton(typeof(SaveData));
			Assert.True(SaveData.instance.info.usePassword);
		}

		[Fact]
		public void NoticesOncePerDayUnlessNotToday()
		{
			ToTitle();
			Login("test@example.com", "pass1234");
			Assert.True(Until(NoticeShown), Log);
			// There are two notices. The right button hides on the last page and the left button
			// hides on the first.
			Assert.Equal("1 / 2", Show("UIInterfaceTitleNotice.noticeIndex.text"));
			Do("call TitleCommand.NextNotice");
			Assert.Equal("2 / 2", Show("UIInterfaceTitleNotice.noticeIndex.text"));
			Assert.False(Active("UIInterfaceTitleNotice.noticeRightPageBtn"));
			Assert.True(Active("UIInterfaceTitleNotice.noticeLeftPageBtn"));
			Do("call TitleCommand.PrevNotice");
			Assert.Equal("1 / 2", Show("UIInterfaceTitleNotice.noticeIndex.text"));
			Assert.False(Active("UIInterfaceTitleNotice.noticeLeftPageBtn"));
			Do("call TitleCommand.CloseNotice");
			Assert.False(NoticeShown());

			// The notice was closed without the toggle, so it shows again after a restart.
			Boot(keepPrefs: true);
			Assert.True(Until(NoticeShown), Log);
			// Setting the toggle before closing is what keeps the notice from showing on the next
			// start.
			Do("set UIInterfaceTitleNotice.UIToggle.value true");
			Do("call TitleCommand.CloseNotice");

			Boot(keepPrefs: true);
			Assert.True(Until(() => Show(State) == Text("completeserver")), Log);
			// Until returns false when its time runs out, so this waits the full 4 and passes only
			// if no notice appears.
			Assert.False(Until(NoticeShown, 4));
		}

		[Fact]
		public void VersionRefusedAndUserInfoFailure()
		{
			ToTitle();
			StandInServers.GameServer.refuseVersion = true;
			Login("test@example.com", "pass1234");
			Assert.True(Until(() => ServerAlert.IsActive()), Log);
			Assert.Equal(Text("versionFailMsg"), Show("ServerAlert.message.text"));
			// The refusal must also log an OpenURL call starting with this prefix.
			Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=", Log);

			ToTitle();
			StandInServers.GameServer.failUserInfo = true;
			Login("test@example.com", "pass1234");
			Assert.True(Until(() => ServerAlert.IsActive()), Log);
			// The error code follows the localized message on its own line.
			Assert.Equal(Text("servererror") + "\n(error : 11001)", Show("ServerAlert.message.text"));
			Assert.Equal("", Show(Nick));
		}

		[Theory]
		[InlineData("test@example.com", "factory")]
		[InlineData("rookie@example.com", "trainingcenter")]
		public void GoesOnToFactoryOrTrainingCentre(string id, string scene)
		{
			ToTitle();
			Login(id, "pass1234");
			Assert.True(Until(() => Show(State) == Text("completeserver")), Log);
			Do("call TitleCommand.NextAction");
			Assert.True(Until(() => Application.loadedLevelName == scene), Log);
		}

		[Fact]
		public void CreditsAndQuitOnEscape()
		{
			ToTitle();
			Do("call TitleCommand.OnCredit");
			Assert.True(Active("TitleCommand.ui.credit"));
			Do("call TitleCommand.OffCredit");
			Assert.False(Active("TitleCommand.ui.credit"));

			// Before Escape no quit dialog may appear, so one that opens by itself would fail
			// here.
			Assert.False(Until(() => AlertYesNo.IsActive(), 0.2f));
			Do("key Escape");
			Assert.True(Until(() => AlertYesNo.IsActive(), 0.2f));
			Assert.Equal(Text("quitmessage"), Show("AlertYesNo.message.text"));
			// quitRequested stays false while the dialog is merely open and turns true only after
			// OnYes.
			Assert.False(EngineHost.quitRequested);
			Do("call AlertYesNo.OnYes");
			Assert.True(EngineHost.quitRequested);
		}
	}
}
