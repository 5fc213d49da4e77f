// Start-up from the logo: entry server, data tables and language data, title; update, maintenance and no-contact alerts.
using Servers;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class StartupTests : Game
	{
		[Fact]
		public void LiveLoadsTablesThenTitle()
		{
			ToTitle();
			// Show returns text, so an empty table reads as "0".
			Assert.NotEqual("0", Show("TankTable.instance.items.Count"));
			Assert.NotEqual("0", Show("GemPriceTable.instance.items.Count"));
			// IndexOf gives -1 when a line is missing, so the check needs the table message first
			// and the language message after it.
			int xml = Log.IndexOf("Updated Xml Data!");
			Assert.True(xml >= 0 && Log.IndexOf("Updated Language Data!!") > xml, Log);
		}

		[Fact]
		public void OldShowsUpdateAlertAndLink()
		{
			Boot(entry: "OLD");
			Assert.True(Until(() => ServerAlert.IsActive()), Log);
			Assert.Equal(StandInServers.Data.Value("Entry", "updateMessage"), Show("ServerAlert.message.text"));
			Assert.Contains("OpenURL: " + StandInServers.Data.Value("Entry", "updateLink"), Log);
			// Three more seconds on the logo scene show that start-up stops at the alert.
			Until(() => false, 3);
			Assert.Equal("logo", Application.loadedLevelName);
		}

		[Fact]
		public void MaintenanceShowsMessage()
		{
			Boot(entry: "MAINTENANCE");
			Assert.True(Until(() => ServerAlert.IsActive()), Log);
			Assert.Equal(StandInServers.Data.Value("Entry", "maintenanceMessage"), Show("ServerAlert.message.text"));
		}

		[Fact]
		public void NoContactAlertsAfterTenSeconds()
		{
			Boot(servers: false);
			// No alert in the first 9.5 seconds but one within the next second, so it comes at
			// about ten.
			Assert.False(Until(() => ServerAlert.IsActive(), 9.5f));
			Assert.True(Until(() => ServerAlert.IsActive(), 1));
			Assert.Equal(Shared.failServerConnect_ENG + " : Version " + GameVersion.GetVersionString(), Show("ServerAlert.message.text"));
			Assert.Equal("logo", Application.loadedLevelName);
		}
	}
}
