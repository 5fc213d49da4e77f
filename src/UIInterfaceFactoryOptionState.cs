/*
 * Holds the option screen's widget references, grouped into small serializable classes so each
 * setting appears as a foldout in the inspector, and rejects nicknames that contain a space.
 * NicknameInput reads UIInput.current, so it only works when called from an NGUI input event.
 */
using UnityEngine;

public class UIInterfaceFactoryOptionState : MonoBehaviour 
{		  
	//옵션
	//-------------------
	
	[System.Serializable]
	public class MusicState
	{
		public UIToggle off;
		public UIToggle on;
	}
	public MusicState music;
	
	[System.Serializable]
	public class SoundState
	{
		public UISlider slider;
		
	}
	public SoundState sound;
	
	
	[System.Serializable]
	public class GraphicState
	{
		public UIToggle low;
		public UIToggle mid;
		public UIToggle high;
	}	
	public GraphicState graphic;
	
	
	[System.Serializable]
	public class AlarmState
	{
		public UIToggle off;
		public UIToggle on;
	}		
	public AlarmState alram;
	
	
	[System.Serializable]
	public class VibrateState
	{
		public UIToggle on;
		public UIToggle off;
	}	
	public VibrateState vibrate;
	
	
	public UIInput nicknameInput;
	
	[System.Serializable]
	public class LogOut
	{
		public UILabel loginID;
		public UIButton logoutButton;
	}	
	public LogOut logOut;
	
	
	[System.Serializable]
	public class LanguageSelect
	{
		public UIPopupList list;
	}
	public LanguageSelect lang;
	
	[System.Serializable]
	public class PadState
	{
		public UIPopupList list;
	}
	public PadState pad;
	
	[System.Serializable]
	public class CameraState
	{
		public UIPopupList list;
	}
	public CameraState cam;
	
	/// <summary>
	/// Scans the text character by character; on the first plain space it shows the localized
	/// "dontSpace" message unless a message box is already open, clears the whole field and stops.
	/// Tabs and other whitespace are not checked, and an empty value is left as it is.
	/// </summary>
	public void NicknameInput()
	{
		string nickname = UIInput.current.value;
		for (int i = 0; i < nickname.Length; i++)
		{
			char ch = nickname[i];
			if (ch == ' ')
			{
				if (!CharacterMessageBox.IsActive())
				{
					CharacterMessageBox.instance.Active(StringTable.instance.GetString("dontSpace"));
				}
				UIInput.current.value = string.Empty;
				return;
			}
		}
	}
}
