// Defined.LocalGameOption: the player's options, saved on the device (SaveData.info.option).
namespace Defined
{
	[System.Serializable]
	public class LocalGameOption
	{
		public bool isPlayMusic = true;
		public float soundVolume = 1f;
		public int graphicType = UserOption_GraphicType.NORMAL;
		public bool isUseAlarm = true;
		public bool isUseVibrate = true;
		public int padType = 1;
		public int camType = 1;
		public bool isViewNoticeToday = true;
		public int lastConnectDayOfYear;
	}
}
