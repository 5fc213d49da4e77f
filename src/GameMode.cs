/*
 * Runs the match scene, and other scripts reach its stage, UI and grid graph mask through a static
 * instance set in Awake. Start finds the GameStage by tag, picks the first A* grid graph, and
 * applies the saved graphics and sound options. Update watches whether the player is flipped over.
 * Pause, resume, leave, retry and result calls go to the stage and switch NGUI panels, while the
 * HUD helpers create widgets that follow units on screen. Most methods use stage, so they rely on
 * Start having run first.
 */
using System;
using UnityEngine;
using Pathfinding;

public class GameMode : MonoBehaviour
{
	public enum ModeCommandType { RETRY = 0, GAMEOVER }

	[Serializable]
	public class WaitUI
	{
		public UIWidget panel;
		public UILabel state;
	}

	[Serializable]
	public class UIInterfaceGameButtons
	{
		public GameObject fire;
		public GameObject target;
		public GameObject skillA, skillB;
		public GameObject camera;
	}

	[Serializable]
	public class GameUI
	{
		public UIWidget	pause;
		public WaitUI wait;
        public UIWidget erect;
		public HUDText output;
		public UIInterfaceMainState state;
		public UIInterfaceGameRoom room;
		public UIInterfaceGameResult result;
		public UIInterfaceRetry retry;
		public UILabel alert;
		public UILabel introLabel;
		public UIInterfaceMiniResult miniResult;
		public UIInterfaceRadar radar;
		public UILabel etcLabel;
		public UIInterfaceGameButtons buttons;
	}

	/// <summary>
	/// Panel references set in the inspector; the methods below show and hide their GameObjects
	/// through NGUITools.
	/// </summary>
	public GameUI ui;

	/// <summary>
	/// Assigned in Awake with no duplicate check, so the last GameMode to wake is the one returned;
	/// MoveClearTrigger and ObjectDestroyer reach the stage through it.
	/// </summary>
	public static GameMode instance
	{
		get;
		private set;
	}

	public GameStage stage
	{
		get;
		private set;
	}

	/// <summary>
	/// PauseGame treats a zero Time.timeScale as already paused and resumes instead of pausing
	/// again.
	/// </summary>
	public bool isRun
	{
		get {
			return Time.timeScale > 0.0f;
		}
	}

	/// <summary>
	/// Also requires the stage to report that it is running; stage stays null until Start assigns
	/// it.
	/// </summary>
	public bool isPlaying
	{
		get {
			return Time.timeScale > 0.0f && stage.IsRun ();
		}
	}

	/// <summary>
	/// Has one bit set at the index of the first GridGraph in the A* graph list, or is -1 when no
	/// grid graph exists; stays 0 when no AstarPath is active.
	/// </summary>
	public int gridPathMask
	{
		get;
		private set;
	}

	public Camera uiCamera;

    /// <summary>
    /// Seconds the living player has been upside down without a break; reset to zero as soon as
    /// that stops.
    /// </summary>
    private float overturnTime;
    private bool  isBanish;
    private float reulstWaitTime;

	void Awake ()
	{
		instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		Debug.Log ("this:" + gameObject.name);

        stage = GameObject.FindGameObjectWithTag("GameStage").GetComponent<GameStage>();

		if (stage == null) {
			Debug.LogError ("GameStage is null");
		}

		if (AstarPath.active != null) {

			gridPathMask = 0;
			// Scans graphs in order, and only the first GridGraph sets the mask; for example,
			// graphs [navmesh, grid, grid] give 1 << 1 = 2.
			for (int i = 0; i < AstarPath.active.graphs.Length; i++) {
				NavGraph graph = AstarPath.active.graphs [i];
				if (graph != null) {
					Type type = graph.GetType ();
					if (type == typeof(GridGraph)) {
						if (gridPathMask == 0) {
							gridPathMask = 1 << i;
						}
					}
				}
			}

			// With no grid graph, the fallback -1 has every bit set, so any graph passes a mask
			// test.
			if (gridPathMask == 0) {
				Debug.LogError ("Grid path is snull");
				gridPathMask = -1;
			}
		}

		ApplyUserGameOption ();

		// The retry panel starts hidden; OnRetry and OnLeave hide it again.
		NGUITools.SetActive (ui.retry.gameObject, false);
	}

	/// <summary>
	/// Maps the saved graphic level to terrain detail density (ECO 0, NORMAL 0.5, BETTER 1, any
	/// other value keeps 0). All UIPlaySound volumes are set to the saved volume, or to 0 when
	/// music is off.
	/// </summary>
	void ApplyUserGameOption()
	{
		Defined.LocalGameOption option = SaveData.instance.info.option;

		float terrainDensity = 0.0f;
		switch (option.graphicType) {
		case Defined.UserOption_GraphicType.ECO:
			terrainDensity = 0f;
			break;
		case Defined.UserOption_GraphicType.NORMAL:
			terrainDensity = 0.5f;
			break;
		case Defined.UserOption_GraphicType.BETTER:
			terrainDensity = 1f;
			break;
		}
		Terrain terrain = Terrain.activeTerrain;
		terrain.detailObjectDensity = terrainDensity;

		float volume = option.isPlayMusic ? option.soundVolume : 0f;
		// Only sounds under this object are changed, and GetComponentsInChildren with no argument
		// skips inactive children.
		var uiPlaySounds = transform.GetComponentsInChildren<UIPlaySound> ();
		foreach (var sound in uiPlaySounds) {
			sound.volume = volume;
		}
	}

	// Update is called once per frame
	void Update ()
	{
        // 3초 뒤 뒤짚어진 경우
        if ( Player.instance != null)
        {
            ObjectState state = Player.instance.state;
            // The timer grows only while the player is both flipped and alive; at 60 fps the
            // warning appears on about the 181st frame, once the total passes 3 seconds.
            if ( state.isOverturn && state.isAlive )
            {
                overturnTime += Time.deltaTime;
                // The active check makes the show and tween run once per flip, not on every frame
                // after three seconds.
                if (overturnTime > 3.0f && NGUITools.GetActive(ui.erect.gameObject) == false)
                {
                    NGUITools.SetActive(ui.erect.gameObject, true);
                    Shared.UITween(ui.erect.gameObject);
                }
            }
            else
            {
                // Righting the vehicle or dying clears the timer, so the next flip waits a full
                // three seconds again.
                overturnTime = 0.0f;
                if ( NGUITools.GetActive(ui.erect.gameObject) )
                {
                    NGUITools.SetActive(ui.erect.gameObject, false);
                }
            }
        }
	}

	/// <summary>
	/// Works as a toggle: while time runs, it asks the stage to pause and shows the pause panel;
	/// while time is frozen, it resumes.
	/// </summary>
	public void PauseGame()
	{
        if (isRun)
        {
            stage.OnPause();
            NGUITools.SetActive(ui.pause.gameObject, true);
        }
        else
        {
            ResumeGame();
        }
	}

	public void ResumeGame()
	{
        stage.OnResume();
		NGUITools.SetActive (ui.pause.gameObject, false);
	}

	/// <summary>
	/// The stage handles leaving, then the pause panel closes; OnLeave calls this only in campaign
	/// play.
	/// </summary>
	public void LeaveRoom()
	{
		stage.OnLeave ();
		NGUITools.SetActive (ui.pause.gameObject, false);
	}

	private void ResultGame()
	{
		if (NGUITools.GetActive (ui.pause.gameObject)) {
			ResumeGame ();
		}
		if (NGUITools.GetActive (ui.retry.gameObject)) {
			NGUITools.SetActive (ui.retry.gameObject, false);
		}

		// The stage handles the result first. Invoke finds ShowResult by name, so renaming that
		// method stops the result panel from opening. Invoke also runs on scaled time, so it waits
		// while Time.timeScale is zero. Until then, etcLabel shows the end message.
		stage.OnResult ();
        Invoke("ShowResult", 2.0f);
		ui.etcLabel.text = StringTable.instance.GetString ("gameEndMsg");
	}

	/// <summary>
	/// Opens the result panel and clears the end message that ResultGame put in etcLabel.
	/// </summary>
	private void ShowResult()
	{
		NGUITools.SetActive (ui.result.gameObject, true);
		ui.etcLabel.text = string.Empty;
	}

	public void LeaveGame()
	{
		SceneLoader.instance.Load("factory");
	}

	// 유닛의 HUD 요소를 생성, 해당 타깃으로 맵핑 연동한다.
	public GameObject AddOutputHudDisplay(Transform target)
	{
		// Instantiates the hudDisplay prefab under the HUD root and projects the target through
		// Camera.main into uiCamera. Camera.main is read at call time, so a later change of main
		// camera is not picked up. The caller owns the returned object.
		GameObject hudDisplay = NGUITools.AddChild (HUDRoot.go, Shared.hudDisplay);
		UIFollowTarget follow = hudDisplay.GetComponent<UIFollowTarget> ();
		follow.target = target;
		follow.uiCamera = this.uiCamera;
		follow.gameCamera = Camera.main;
		return hudDisplay;
	}

	// 유닛의 HUD 요소를 생성, 해당 타깃으로 맵핑 연동한다.
	public GameObject AddOutputHudInfo(Transform target)
	{
		// Unlike AddOutputHudDisplay, the widget follows a child named HudInfoDummy that is
		// created under the target with a HudDummy component, identity local rotation and unit
		// scale, so it moves with the unit.
		GameObject dummy = new GameObject ();
		dummy.transform.parent = target;
		dummy.AddComponent<HudDummy> ();
		dummy.transform.localRotation = Quaternion.identity;
		dummy.transform.localScale = Vector3.one;
		dummy.name = "HudInfoDummy";

		GameObject hudInfo = NGUITools.AddChild (HUDRoot.go, Shared.hudInfo);
		UIFollowTarget follow = hudInfo.GetComponent<UIFollowTarget> ();
		follow.target = dummy.transform;
		follow.uiCamera = this.uiCamera;
		follow.gameCamera = Camera.main;
		return hudInfo;
	}

	/// <summary>
	/// Tells the stage when the app goes to the background or comes back, but only in a build, not
	/// in the editor.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if (Application.isEditor == false) {
			stage.OnAppBackground (pauseStatus);
		}
	}

	public ObjectState GetNextTarget(int identifier)
	{
		int trys = 0;
		for (trys = 0; trys < 10; trys++)
		{
			int index = UnityEngine.Random.Range(0, Server.instance.roomMembers.Count + Server.instance.aiMembers.Count);
		}

		return null;
	}

	/// <summary>
	/// Sends mode command 0 to the server, hides the retry panel, then sends the stage an OnRetry
	/// message that no receiver is required to handle.
	/// </summary>
	public void OnRetry()
	{
		Server.instance.ModeCommand ((int)ModeCommandType.RETRY);
		NGUITools.SetActive (ui.retry.gameObject, false);
		stage.SendMessage ("OnRetry", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Campaign play leaves the room; other play types only close the retry panel.
	/// </summary>
	public void OnLeave()
	{
		if (Server.instance.currentPlayType == Server.PlayType.PT_Campain) {
			LeaveRoom ();
		} else {
			NGUITools.SetActive (instance.ui.retry.gameObject, false);
		}
	}

	/// <summary>
	/// Grows on every call and is wrapped with modulo, so repeated calls cycle the camera through
	/// room members in list order; with 3 members the indices go 0, 1, 2, 0.
	/// </summary>
	private int currentCamTargetIndex;
	public void ChangeCamera()
	{
		CameraManager cameraManager = Camera.main.GetComponent<CameraManager> ();
		cameraManager.SetTarget(Server.instance.roomMembers.Values[currentCamTargetIndex++ % Server.instance.roomMembers.Count].objectState, false);
	}
}
