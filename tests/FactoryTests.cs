// In the factory: main screen and menus, tutorials, tanks, daily reward and premium service, options.
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class FactoryTests : Game
	{
		const string Id = "test@example.com";
		const string Fc = "FactoryUICommand.";
		const string Main = Fc + "ui.main.";
		const string Tanks = Fc + "ui.tankState.";
		const string Opt = Fc + "ui.option.";
		static readonly string[] Panels = { "tankState", "cardState", "achieveState", "labState", "social", "shop", "option" };

		static string Text(string key)
		{
			return StringTable.instance.GetString(key);
		}

		static GameServer.Account Account()
		{
			return StandInServers.GameServer.accounts[Id];
		}

		bool Active(string path)
		{
			return Show(path + ".activeSelf") == "true";
		}

		// The panels that are open, by their field names in FactoryUI.
		string Open()
		{
			return string.Join(",", Panels.Where(p => Active(Fc + "ui." + p + ".gameObject")));
		}

		// A tap on a tank list row (rows are named by their place in the list: 00, 01...).
		void TapTank(int row)
		{
			Do("call " + Tanks + "list.grid." + row.ToString("D2") + ".UIInterfaceFactoryTankListItem.item.OnClick");
		}

		// The robot arms' one-second animation, played to its end.
		void ArmsPlayed()
		{
			Until(() => false, 1.2f);
		}

		// A tap on the yes/no box's Yes, a frame after it came (a closed box goes at the end of its frame).
		void Yes()
		{
			Until(() => false, 0.05f);
			Do("call AlertYesNo.OnYes");
		}

		// The same install started again: the saved id logs in by itself; on to the factory.
		void Restart()
		{
			Boot(keepPrefs: true);
			Assert.True(Until(() => Application.loadedLevelName == "title" && Show("TitleCommand.ui.stateLabel.text") == Text("completeserver")), Log);
			if (Show("TitleCommand.ui.notice.gameObject.activeSelf") == "true")
				Do("call TitleCommand.CloseNotice");
			Do("call TitleCommand.NextAction");
			Assert.True(Until(() => Application.loadedLevelName == "factory" && FactoryUICommand.instance != null), Log);
			Until(() => false, 0.5f);
		}

		[Fact]
		public void MainScreenMenusAndTutorials()
		{
			ToFactory();
			Defined.ServerData d = Account().data;
			Assert.Equal(d.gold.ToString(), Show(Main + "gp.label.text"));
			Assert.Equal(d.cash.ToString(), Show(Main + "jem.label.text"));
			Assert.Equal(d.oil + "/" + d.oilMax, Show(Main + "oil.label.text"));
			Assert.Matches(@"^\( ?[0-5]:[0-5]\d\)$", Show(Main + "oil.label2.text"));
			// A refill (here every 2 s from now) falls due while the factory shows: one oil more.
			string refilled = (d.oil + 1) + "/" + d.oilMax;
			d.lastOilTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			d.oilAddSec = 2;
			Assert.True(Until(() => Show(Main + "oil.label.text") == refilled, 90), Log);
			Assert.Equal("D", Show("ServerData.instance.tankRank"));
			Assert.Equal(Text("m4"), Show(Tanks + "tankName.text"));
			Assert.Equal("tanklist_rank_d", Show(Tanks + "list.grid.03.UIInterfaceFactoryTankListItem.rank.spriteName"));
			Assert.False(Active(Tanks + "list.grid.03.UIInterfaceFactoryTankListItem.locked.gameObject"));
			Assert.Equal("tankState", Open());

			// The tank tutorial shows; its button closes it.
			Assert.True(Active(Fc + "tutorial.tank"));
			Assert.Equal(Text("tutTank"), Show(Fc + "tutorial.tank.Speech_bubble.Label.UILabel.text"));
			Do("call " + Fc + "tutorial.tank.BtnTank.UIButton.OnClick");
			Assert.False(Active(Fc + "tutorial.tank"));

			string[] menus = { "SelectMenuCrew", "SelectMenuAchieve", "SelectMenuLab", "SelectMenuSocial", "OpenShopResource", "OpenGameOption", "SelectMenuTank" };
			string[] shown = { "cardState", "achieveState", "labState", "social", "shop", "option", "tankState" };
			for (int i = 0; i < menus.Length; i++) {
				if (shown[i] == "tankState")
					Do("call " + Fc + "CloseGameOption");
				Do("call " + Fc + menus[i]);
				Assert.Equal(shown[i], Open());
			}

			// The crew tutorial, "don't show again": gone after a restart, while the tank one comes back.
			Do("call " + Fc + "SelectMenuCrew");
			Assert.True(Active(Fc + "tutorial.crew"));
			Do("set " + Fc + "tutorial.crew.Speech_bubble.CheckboxCrew.UIToggle.value true");
			Assert.False(Active(Fc + "tutorial.crew"));
			Restart();
			Assert.True(Active(Fc + "tutorial.tank"));
			Do("call " + Fc + "SelectMenuCrew");
			Assert.Equal("cardState", Open());
			Assert.False(Active(Fc + "tutorial.crew"));
		}

		[Fact]
		public void TanksListSelectBuyRepair()
		{
			ToTitle();
			// An owned Panzer IV damaged in an earlier battle, for the quick repair.
			Account().data.tanks.Add(new Defined.TankInfo { type = 3, durability = 60 });
			Login(Id, "pass1234");
			ToFactory(boot: false);

			string[] names = { "m4", "cromwell", "panzer4", "t34" };
			Assert.Equal(names.Length.ToString(), Show(Fc + "playerInfos.Count"));
			for (int i = 0; i < names.Length; i++)
				Assert.Equal(Text(names[i]), Show(Tanks + "list.grid." + i.ToString("D2") + ".UIInterfaceFactoryTankListItem.tankName.text"));

			// Not owned: its details and its price.
			TapTank(1);
			Assert.Equal(Text("cromwell"), Show(Tanks + "tankName.text"));
			Assert.Equal("250", Show(Tanks + "damage.text"));
			Assert.Equal("1000", Show(Tanks + "maxhp.text"));
			Assert.True(Active(Tanks + "buyTank.widget.gameObject"));
			Assert.Equal("3000", Show(Tanks + "buyTank.price.text"));

			// Bought with gold: owned, the gold shown goes down.
			Do("call " + Fc + "RequestTankCommand");
			Assert.True(Until(() => Active(Tanks + "durability.widget.gameObject") && Show(Main + "gp.label.text") == "2500"), Log);
			Assert.NotNull(Account().data.tanks.Find(t => t.type == 2));

			// Too dear: refused with a message, nothing sent.
			TapTank(3);
			Do("call " + Fc + "RequestTankCommand");
			Assert.Equal(Text("msgNotEnoughtGold"), Show("CharacterMessageBox.message.text"));
			Do("call CharacterMessageBox.NextAction");
			Until(() => false, 1);
			Assert.Null(Account().data.tanks.Find(t => t.type == 4));
			Assert.Equal("2500", Show(Main + "gp.label.text"));

			// Repair of the M4 at 80%: 20% of its price.
			TapTank(0);
			Assert.Equal("80", Show(Tanks + "durability.durability.text"));
			Assert.Equal("200", Show(Tanks + "durability.durabilityPrice.text"));
			Do("call " + Fc + "RequestTankCommand");
			Assert.True(Until(() => Show(Tanks + "durability.durability.text") == "100"), Log);
			ArmsPlayed();
			Assert.Equal("2300", Show(Main + "gp.label.text"));

			// Quick repair of the Panzer IV at 60%.
			TapTank(2);
			Do("call " + Fc + "QuickRepair");
			Assert.True(Until(() => Show(Tanks + "durability.durability.text") == "100"), Log);
			ArmsPlayed();
			Assert.Equal((2300 - 50 * 40 / 100).ToString(), Show(Main + "gp.label.text"));
		}

		[Fact]
		public void DailyRewardThenPremiumService()
		{
			ToFactory();
			Assert.True(Active(Fc + "ui.dailyReward.gameObject"));
			string day = Fc + "ui.dailyReward.items.0.";
			Assert.True(Active(day + "star.gameObject"));
			Assert.Equal(Text("gold"), Show(day + "rewardName.text"));
			Assert.Equal("x500", Show(day + "rewardCount.text"));
			Assert.False(Active(Fc + "ui.dailyReward.items.1.star.gameObject"));
			Assert.Equal("x20", Show(Fc + "ui.dailyReward.items.6.rewardCount.text"));

			Do("call " + Fc + "QuitDailyReward");
			string ps = Fc + "ui.dailyReward.pService.";
			Assert.True(Active(ps + "widget.gameObject"));
			Assert.Equal(string.Format(Text("premiumserviceDate"), 29), Show(ps + "date.text"));
			Assert.Equal("in_stampgem", Show(ps + "items.0.spriteName"));
			Assert.False(Active(ps + "items.1.gameObject"));
			Assert.True(Until(() => !Active(Fc + "ui.dailyReward.gameObject"), 5), Log);
		}

		[Fact]
		public void OptionsNicknameLogoutLeaveAndQuit()
		{
			ToFactory();
			Do("call " + Fc + "OpenGameOption");
			Assert.Equal(Id, Show(Opt + "logOut.loginID.text"));
			Do("set " + Opt + "music.off.value true");
			// The slider is dragged: the volume is taken at most every 0.1 s of its changes.
			for (int i = 20; i <= 60; i += 2) {
				Do("set " + Opt + "sound.slider.value " + i / 100f);
				Until(() => false, 0.05f);
			}
			string volume = Show("SaveData.instance.info.option.soundVolume");
			Assert.InRange(float.Parse(volume), 0.5f, 0.6f);
			Do("set " + Opt + "graphic.high.value true");
			Do("set " + Opt + "pad.list.value Joystick");
			Do("set " + Opt + "cam.list.value Top");
			Do("set " + Opt + "alram.off.value true");
			Do("set " + Opt + "vibrate.off.value true");
			Do("set " + Opt + "lang.list.value 日本語");
			Do("call " + Fc + "CloseGameOption");
			// A new language asks for a restart.
			Assert.True(Until(() => Show("AlertYesNo.message.text") == Text("checkrestart")), Log);
			Yes();
			Assert.True(Until(() => Application.loadedLevelName == "logo"), Log);

			Restart();
			// The effect volume is kept where NGUI keeps it.
			Assert.Equal(float.Parse(volume), PlayerPrefs.GetFloat("Sound"));
			Assert.Equal(float.Parse(volume), NGUITools.soundVolume);
			Do("call " + Fc + "OpenGameOption");
			Assert.Equal("true", Show(Opt + "music.off.value"));
			Assert.Equal("false", Show(Opt + "music.on.value"));
			Assert.Equal(volume, Show(Opt + "sound.slider.value"));
			Assert.Equal("true", Show(Opt + "graphic.high.value"));
			Assert.Equal("Joystick", Show(Opt + "pad.list.value"));
			Assert.Equal("Top", Show(Opt + "cam.list.value"));
			Assert.Equal("false", Show(Opt + "alram.on.value"));
			Assert.Equal("false", Show(Opt + "vibrate.on.value"));
			Assert.Equal("日本語", Show(Opt + "lang.list.value"));

			// A new nickname.
			Do("set " + Opt + "nicknameInput.value Commander");
			Do("call " + Fc + "OptionSetNickname");
			Yes();
			Assert.True(Until(() => Show("ServerData.instance.nickName") == "Commander"), Log);
			Assert.Equal("Commander", Account().data.nickname);
			Assert.Equal("Commander", Show(Opt + "nicknameInput.value"));

			// Escape asks before quitting.
			Do("key Escape");
			Until(() => false, 0.1f);
			Assert.Equal(Text("quitmessage"), Show("AlertYesNo.message.text"));
			Yes();
			Assert.True(EngineHost.quitRequested);

			// Log out: back to the logo, the id forgotten.
			Do("call " + Fc + "OptionLogout");
			Yes();
			Assert.True(Until(() => Application.loadedLevelName == "title"), Log);
			Assert.Equal("", Show("SaveData.instance.info.id"));

			// Leaving membership removes the account.
			ToFactory(boot: false);
			Do("call " + Fc + "OpenGameOption");
			Do("call " + Fc + "OptionMemberLeave");
			Yes();
			Assert.True(Until(() => Application.loadedLevelName == "logo"), Log);
			Assert.False(StandInServers.GameServer.accounts.ContainsKey(Id));
		}

		// The refusals the menus and options rest on: no gem tank without its gems (bought once a video gives them),
		// no lab for a tank not owned, no one-letter nickname, no restart asked when the language stays.
		[Fact]
		public void LabNicknameAndRestartRefusals()
		{
			ToTitle();
			// 42 gems and the premium day's 5: 3 short of the Panzer IV's 50, with gold enough.
			Account().data.cash = 42;
			ToFactory(boot: false);
			TapTank(2);
			Do("call " + Fc + "RequestTankCommand");
			Assert.Equal(Text("msgNotEnoughtGem"), Show("CharacterMessageBox.message.text"));
			Do("call CharacterMessageBox.NextAction");
			System.Environment.SetEnvironmentVariable("AD_VIDEO_COMPLETE", "1");
			Do("call " + Fc + "ShowRewardVideo");
			System.Environment.SetEnvironmentVariable("AD_VIDEO_COMPLETE", null);
			Assert.True(Until(() => Show(Main + "jem.label.text") == "50"), Log);
			Do("call " + Fc + "RequestTankCommand");
			Assert.True(Until(() => Show(Main + "jem.label.text") == "0" && Account().data.tanks.Exists(t => t.type == 3)), Log);

			TapTank(1);
			Do("call " + Fc + "SelectMenuLab");
			Assert.Equal(Text("nothastank"), Show("CharacterMessageBox.message.text"));
			Assert.Equal("tankState", Open());
			Do("call CharacterMessageBox.NextAction");

			Do("call " + Fc + "OpenGameOption");
			Do("set " + Opt + "nicknameInput.value X");
			Do("call " + Fc + "OptionSetNickname");
			Assert.False(AlertYesNo.IsActive());
			Do("set " + Opt + "graphic.low.value true");
			Do("call " + Fc + "CloseGameOption");
			Until(() => false, 1);
			Assert.False(AlertYesNo.IsActive());
			Assert.Equal("Tester", Account().data.nickname);
			Assert.Equal("factory", Application.loadedLevelName);
			Assert.Equal("1", Show("SaveData.instance.info.option.graphicType"));
		}
	}
}
