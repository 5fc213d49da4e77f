/*
 * Runs the title screen. Update drives a per-frame state machine that polls Server.serverState and
 * moves through connect, version check, login and completion, writing progress text to stateLabel.
 * UI callbacks for login, registration, new password, agreement and notices change SaveData.info
 * and LoginMode, then restart the connection or call LoginRetry so the machine resumes. After
 * completion, OnCompleate sets the nickname and may fetch daily notices through a coroutine, and
 * NextAction loads the next scene. Awake switches the whole flow off when the gem price table is
 * empty.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using System;

public class TitleCommand : MonoBehaviour
{
    [System.Serializable]
    public class TitleUI
    {
        public UIPanel credit;
        public UIPanel title;
        public UIPanel loading;
        public UILabel userName;
        public UIInterfaceLoginButtons loginButtons;
        public UIInterfaceRegisterNewMember loginEvrenix;
        public UIInterfaceRegisterNewMember registerNewMember;
        public UIInterfaceRegisterNewMember newPassword;
        public UILabel stateLabel;
        public UILabel versionLabel;
        public UIInterfaceTitleNotice notice;
        public UISprite logo;
    }

    public UIToggle toggleUsingAgree;
    public UIToggle togglePersonalAgree;

    public GameObject panelTitle;
    public GameObject panelAgreement;

    public TitleUI ui;

    private Server server;
    private ServerData serverData;
    private SaveData save;

    /// <summary>
    /// Update runs one handler per state each frame. Each handler moves on by assigning state once
    /// the server reports the state it waits for.
    /// </summary>
    private enum State { TC_INIT, TC_INPUTID, TC_CONNECT, TC_CHECKVERSION, TC_LOGIN, TC_DISCONNECT, TC_ERROR, TC_COMPLETE }
    private State state;

    /// <summary>
    /// This token splits notice text into display lines in UpdateNotice; StringSplitOptions.None
    /// keeps empty segments as blank lines.
    /// </summary>
    private string[] splitKeward = new string[] { "[endl]" };
    /// <summary>
    /// This is the page of serverData.notice.infos being shown. UpdateNotice hides the left button
    /// on page 0 and the right button on the last page, and the Next and Prev buttons are the only
    /// way to change the index.
    /// </summary>
    private int currentNoticeIndex = 0;

    /// <summary>
    /// Set when a login fails or the login button is pressed. ShowInputID opens the login window
    /// only while this is true and then clears it, so the window opens once per request.
    /// </summary>
    private bool isWaitLoginInput = false;

    /// <summary>
    /// These mode values go to server.RequestLogin along with the id and password.
    /// </summary>
    const int MODE_LOGIN = 0;
    const int MODE_NEW_ACCOUNT = 1;
    const int MODE_LOGIN_ALREADY = 2;

    public int LoginMode { get; private set; }

    /// <summary>
    /// Registers the static instance and hides the login window and the Facebook button. When
    /// GemPriceTable has no items, isActive turns false, which makes Start return early and Update
    /// skip the state machine; an alert with an empty message is shown instead.
    /// </summary>
    private void Awake() {
        instance = this;
        if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
            NGUITools.SetActive(ui.loginEvrenix.gameObject, false);

        NGUITools.SetActive(ui.loginButtons.transform.Find("LoginFacebookID").gameObject, false);

        if (GemPriceTable.instance.items.Count == 0) {
            isActive = false;
            if (ServerAlert.IsActive() == false)
                ServerAlert.instance.Active(String.Empty, true);
        }
    }

    /// <summary>
    /// Only Awake clears this flag. Update still checks the Escape quit prompt before testing it.
    /// </summary>
    bool isActive = true;

    void Start () {
        if (isActive == false)
            return;

        // In Korea the agreement panel is hidden here and shown again below only if the player has
        // not agreed yet.
        if (Shared.currentLocationType == Defined.LoactionType.KOREA)
            NGUITools.SetActive(panelAgreement, false);

        server = Server.instance;
        serverData = ServerData.instance;
        save = SaveData.instance;

        state = State.TC_INIT;

        ui.stateLabel.text = string.Empty;
        ui.versionLabel.text = GameVersion.GetVersionString();
        
        ApplyGameOption();

        // A player who has agreed goes straight to the title panel. In Korea a player who has not
        // agreed gets the agreement panel instead, and elsewhere both panels keep their scene
        // state.
        if (save.info.isAgree) {
            NGUITools.SetActive(panelAgreement, false);
            NGUITools.SetActive(panelTitle, true);
        }
        else if (Shared.currentLocationType == Defined.LoactionType.KOREA)
        {
            NGUITools.SetActive(panelAgreement, true);
            NGUITools.SetActive(panelTitle, false);
        }

        Init();
    }

    private void Init() {
        ui.logo.spriteName = Shared.currentLocationType == Defined.LoactionType.TAIPEI ? "ui_title_logo_tpe" : "ui_title_logo_eng";
    }

    /// <summary>
    /// Sets every child UIPlaySound to the saved sound volume, or 0 when music is off, so with
    /// music off the button sounds go quiet too.
    /// </summary>
    private void ApplyGameOption() {
        float volume = SaveData.instance.info.option.isPlayMusic ? SaveData.instance.info.option.soundVolume : 0.0f;
        var uiPlaySounds = transform.GetComponentsInChildren<UIPlaySound>();
        for (int i = 0; i < uiPlaySounds.Length; i++)
            uiPlaySounds[i].volume = volume;
    }

    public static TitleCommand instance { get; private set; }

    /// <summary>
    /// The guard reads serverData.nickName, but the shown text comes from the argument. The tween
    /// is played only when the label exists.
    /// </summary>
    public void ShowUserName(string nickname) {
        if (serverData.nickName.Length > 0 && ui.userName != null) {
            ui.userName.text = "Nickname : " + nickname;
            Shared.UITween(ui.userName.gameObject, 1);
        }
    }

    /// <summary>
    /// Runs each frame in TC_CONNECT. A failed or dropped connection moves to TC_DISCONNECT, where
    /// NextAction can restart it. On SS_JOINOK it sends the version check and switches state in the
    /// same frame, so the request goes out only once.
    /// </summary>
    private void ProcessConnection() {
        switch (server.serverState) {
        case Server.ServerState.SS_INIT:
            server.RequestConnect();
            Debug.Log("ServerState.SS_INIT");
            break;

        case Server.ServerState.SS_CONNECTFAILED:
        case Server.ServerState.SS_DISCONNECT:
            state = State.TC_DISCONNECT;
            Debug.Log("ServerState.SS_CONNECTFAILED");
            break;

        case Server.ServerState.SS_CONNECTING:
            ui.stateLabel.text = StringTable.instance.GetString("connectserver");
            break;

        case Server.ServerState.SS_JOIN:
            ui.stateLabel.text = StringTable.instance.GetString("joinserver");
            break;

        case Server.ServerState.SS_JOINOK:
            state = State.TC_CHECKVERSION;
            server.RequestCheckVersion();
            ui.stateLabel.text = StringTable.instance.GetString("waitversion");
            break;
        }
    }

    /// <summary>
    /// On success the next handler is ProcessLogin, whose SS_VERSIONCHECKOK case sends the login.
    /// On failure the state stays here. The ServerAlert.IsActive guard stops the alert and the
    /// store page from opening again every frame while the alert is up.
    /// </summary>
    private void ProcessCheckVersion() {
        switch (server.serverState) {
        case Server.ServerState.SS_VERSIONCHECKOK:
            ui.stateLabel.text = StringTable.instance.GetString("versionOK");
            state = State.TC_LOGIN;
            break;

        case Server.ServerState.SS_VERSIONCHECKFAILED:
            ui.stateLabel.text = StringTable.instance.GetString("versionFailed");
            if (ServerAlert.IsActive() == false) {
                ServerAlert.instance.Active(StringTable.instance.GetString("versionFailMsg"), true);
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.evrenix.panzerace");
            }
            break;
        }
    }

    private void SetupSaveInfoLogin(string id) {
            int atIndex = id.IndexOf("@");
            string name = atIndex >= 0 ? id.Substring(0, atIndex) : id;
            save.info.id = id;
            save.info.name = name;
            save.info.nickname = name;
    }

    /// <summary>
    /// Acts only when no id is saved; ProcessLogin's failure case clears the id, which makes this
    /// input usable again. A valid address is stored with MODE_LOGIN and no password, and
    /// LoginRetry decides whether to send it now.
    /// </summary>
    public void OnLogin() {
        if (save.info.id.Length == 0) {
            string id = ui.loginEvrenix.id.value;
            if (IsValidEmail(id))
            {
                SetupSaveInfoLogin(id);
                LoginMode = TitleCommand.MODE_LOGIN;
                save.info.usePassword = false;

                LoginRetry();
            }
            else if (CharacterMessageBox.IsActive() == false) {
                CharacterMessageBox.instance.Active(StringTable.instance.GetString("inputid"));
            }
        }
    }
    /// <summary>
    /// Sends a login only while the server reports SS_LOGINFAILED. It then puts the machine back in
    /// TC_LOGIN so the reply is handled.
    /// </summary>
    private void LoginRetry()
    {
        if (server.serverState == Server.ServerState.SS_LOGINFAILED)
        {
            ui.stateLabel.text = "Login...";
            Login();
            state = State.TC_LOGIN;
        }
    }

    /// <summary>
    /// The password comes from the login window first and falls back to the registration window.
    /// Because the guard above returns on an empty id and save is SaveData.instance, the
    /// usePassword branch always sends MODE_LOGIN_ALREADY. Without usePassword, the current
    /// LoginMode is sent with whatever password was found, or with an empty one.
    /// </summary>
    private void Login() {
        if (save.info.id.Length == 0)
            return;

        string id = save.info.id;
        string password = string.Empty;
        
        string loginPass = ui.loginEvrenix.Password;
        string joinPass = ui.registerNewMember.NewPassword;
        if (!String.IsNullOrEmpty(loginPass))
            password = loginPass;
        else if (!String.IsNullOrEmpty(joinPass))
            password = joinPass;

        bool isPassEmpty = String.IsNullOrEmpty(password);
        int mode = LoginMode;
        if (!save.info.usePassword && isPassEmpty)
        {
            server.RequestLogin(id, String.Empty, mode);
        }
        else if (!save.info.usePassword && !isPassEmpty)
        {
            server.RequestLogin(id, password, mode);
        }
        else
        {
            if (SaveData.instance.info.id.Length > 0)
                mode = MODE_LOGIN_ALREADY;
            server.RequestLogin(id, password, mode);
        }
    }

    /// <summary>
    /// Runs each frame in TC_LOGIN. The SS_VERSIONCHECKOK case calls Login on every frame until the
    /// server reports a different state.
    /// </summary>
    private void ProcessLogin() {
        switch (server.serverState) {
        case Server.ServerState.SS_VERSIONCHECKOK:
            Login();
            break;

        case Server.ServerState.SS_CONNECTFAILED:
        case Server.ServerState.SS_DISCONNECT:
            state = State.TC_DISCONNECT;
            break;

        case Server.ServerState.SS_LOGIN:
            ui.stateLabel.text = StringTable.instance.GetString("requstlogin");
            break;

        case Server.ServerState.SS_LOGINOK:
                ui.stateLabel.text = StringTable.instance.GetString("waitinfo");
                if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
                    NGUITools.SetActive(ui.loginEvrenix.gameObject, false);

                if (NGUITools.GetActive(ui.registerNewMember.gameObject))
                    NGUITools.SetActive(ui.registerNewMember.gameObject, false);

                if (NGUITools.GetActive(ui.userName.gameObject) == false)
                    NGUITools.SetActive(ui.userName.gameObject, true);
            break;

        // Clearing the id makes ShowInputID open the login window instead of reconnecting, and it
        // lets OnLogin accept new input. If the registration window is open, state stays TC_LOGIN
        // so OnSubmitNewAccount can retry through LoginRetry.
        case Server.ServerState.SS_LOGINFAILED:
            save.info.id = string.Empty;

            isWaitLoginInput = true;
            if (NGUITools.GetActive(ui.registerNewMember.gameObject) == false)
                state = State.TC_INPUTID;
            break;

        case Server.ServerState.SS_INFOFAILED:
            state = State.TC_ERROR;
            Debug.Log("ServerState.SS_INFOFAILED");
            break;

        case Server.ServerState.SS_COMPLETE:
            // State changes before OnCompleate, so the completion work runs only once.
            state = State.TC_COMPLETE;
            OnCompleate();
            Shared.UITween(ui.title.gameObject);
            Shared.UITween(ui.stateLabel.gameObject);
            break;
        }
    }

    public void ShowWindowNewAccount() {
        if (ui.registerNewMember.gameObject.activeInHierarchy == false)
            NGUITools.SetActive(ui.registerNewMember.gameObject, true);
        ui.stateLabel.text = "Create a New Account";

        NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        NGUITools.SetActive(ui.userName.gameObject, false);
    }

    /// <summary>
    /// A saved id restarts the connection without asking the player. Otherwise the login window
    /// opens once, when a request flag is set.
    /// </summary>
    private void ShowInputID() {
        //저장된게 있으면 은근슬쩍 로그인 하고
        if (save.info.id.Length > 0) {
            state = State.TC_CONNECT;
            server.StateInitialization();
            Debug.Log("3");
        } else if (NGUITools.GetActive(ui.loginEvrenix.gameObject) == false && isWaitLoginInput == true) {
            NGUITools.SetActive(ui.loginEvrenix.gameObject, true);
            isWaitLoginInput = false;
        }
    }

    private bool IsNotAvaliableID(String id) {
        if (String.Compare(id, "root", true) == 0 || String.Compare(id, "evrenix", true) == 0 || String.Compare(id, "melmedex", true) == 0
            || String.Compare(id, "evmevan", true) == 0 || String.Compare(id, "administrator", true) == 0 || String.Compare(id, "admin", true) == 0)
            return true;
        return false;    
    }

    /// <summary>
    /// Runs on the first frame. A saved id goes straight to connecting and hides the login buttons.
    /// Without one, the machine waits in TC_INPUTID with the buttons left visible.
    /// </summary>
    private void ProcessCheckLoginInputWindow() {
        if (save.info.id.Length > 0) {
            state = State.TC_CONNECT;
            server.StateInitialization();
            if (NGUITools.GetActive(ui.loginButtons.gameObject))
                NGUITools.SetActive(ui.loginButtons.gameObject, false);
        } else {
            state = State.TC_INPUTID;
            NGUITools.SetActive(ui.userName.gameObject, false);
        }
    }

    // Update is called once per frame
    void Update () {
        // This check comes before the isActive test, so quitting works even when the title flow is
        // disabled. The AlertYesNo guard stops a new prompt from opening every frame while the key
        // is held.
        if (Input.GetKey (KeyCode.Escape) && AlertYesNo.IsActive () == false) {
            AlertYesNo.instance.Active (StringTable.instance.GetString ("quitmessage"), delegate {
                Application.Quit ();
            });
        }
        if (isActive == false)
            return;
     
        switch (state) {
        case State.TC_INIT:
             ProcessCheckLoginInputWindow();
             break;

        case State.TC_INPUTID:
            ShowInputID();
            break;

        case State.TC_CONNECT:
            ProcessConnection();
            break;

        case State.TC_CHECKVERSION:
            ProcessCheckVersion();
            break;

        case State.TC_LOGIN:
            ProcessLogin();
            break;

        case State.TC_DISCONNECT:
            ui.stateLabel.text = StringTable.instance.GetString("connectfailed");
            break;

        case State.TC_ERROR:
            // The alert shows only while the server is not complete, and only when no other
            // ServerAlert is up.
            if (server.IsComplete() == false) {
                string message = StringTable.instance.GetString("servererror") + "\n(error : " + 11001 + ")";

                if (ServerAlert.IsActive() == false) {
                    ServerAlert.instance.Active(message, false);
                }
            }
            break;

        case State.TC_COMPLETE:
            ui.stateLabel.text = StringTable.instance.GetString("completeserver");
            break;
        }
	}

    /// <summary>
    /// When the server has no nickname, it asks the server to set the saved name, which is the id
    /// part before "@". Notices open when isViewNoticeToday is true or the last recorded day
    /// differs from today. For example, if CloseNotice stored day 40 and today is day 41, they
    /// show; on day 40 they show only if isViewNoticeToday is set.
    /// </summary>
    private void OnCompleate() {
        if (NGUITools.GetActive(ui.userName.gameObject) == false)
            NGUITools.SetActive(ui.userName.gameObject, true);

        if (String.IsNullOrEmpty(serverData.nickName))
        {
            string name = save.info.name;
            Server.instance.RequestChangeNickname(name);
        }
        else
        {
            ShowUserName(serverData.nickName);
        }

        bool isConnectedByTomorrow = false;
        //Normal Case
        isConnectedByTomorrow = save.info.option.isViewNoticeToday == true
            ? true
            : save.info.option.lastConnectDayOfYear != DateTime.Today.DayOfYear;
        //Exceptional Case
        if (DateTime.Today.DayOfYear == 1 && save.info.option.lastConnectDayOfYear >= 365)
            isConnectedByTomorrow = true;

        if (isConnectedByTomorrow == true) { // 한번보여주면 다음부터 당일에는 열지 않기
            save.info.option.isViewNoticeToday = true;
            InitNotice();
        }

        // NextAction returns early while usePassword is false, so setting it here allows the scene
        // change. Later logins then take Login's password branch.
        save.info.usePassword = true;
    }

    /// <summary>
    /// Opens the new-password window with the saved id already filled in. NextAction does nothing
    /// while this window is active.
    /// </summary>
    public void CheckNonePasswd() {
        if (ui.newPassword.gameObject.activeInHierarchy == false)
            NGUITools.SetActive(ui.newPassword.gameObject, true);
        if (ui.loginEvrenix.gameObject.activeInHierarchy == true)
            NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        ui.newPassword.id.value = SaveData.instance.info.id;
    }

    public void UpdateSetNewPassword(int result)
    {
        // Result 1 counts as success and is handled only when no ServerAlert is showing. It closes
        // the window, saves usePassword and disconnects before showing the alert.
        if (result == 1)
        {
            string message = StringTable.instance.GetString("succSetPassword");
            if (ServerAlert.IsActive() == false)
            {
                if (ui.newPassword.gameObject.activeInHierarchy == true)
                    NGUITools.SetActive(ui.newPassword.gameObject, false);

                ui.stateLabel.text = message;
                save.info.usePassword = true;
                save.Save();
                server.Disconnect();
                ServerAlert.instance.Active(message, false);
            }
        }
        else
        {
        }
    }

    /// <summary>
    /// Blocked until usePassword is true and the new-password window is closed. From TC_DISCONNECT
    /// it restarts the connection. From TC_COMPLETE it loads the factory scene if the tutorial is
    /// cleared, or otherwise sets selectSkill and loads the training center, and saves in both
    /// cases.
    /// </summary>
    public void NextAction() {
        if (save.info.usePassword == false || ui.newPassword.gameObject.activeInHierarchy == true)
            return;

        if (state == State.TC_DISCONNECT) {
            state = State.TC_CONNECT;
                server.StateInitialization();
        } else if (state == State.TC_COMPLETE) {
            if (serverData.isClearTutorial) {
                SceneLoader.instance.Load("factory");
                if (SaveData.instance.info.option.isPlayMusic)
                    BgmManager.instance.PlayFactoryBgm();
            } else {
                ServerData.instance.selectSkill = 70002;
                SceneLoader.instance.Load("trainingcenter");
            }
            save.Save();
        }
    }

    /// <summary>
    /// Clearing isWaitLoginInput keeps ShowInputID from reopening the login window over the
    /// registration form. Clearing the login fields makes Login use the registration password.
    /// </summary>
    public void OnNewMemberRegister()
    {
        if (ui.registerNewMember.gameObject.activeInHierarchy == false)
            NGUITools.SetActive(ui.registerNewMember.gameObject, true);

        if (NGUITools.GetActive(ui.loginButtons.gameObject))
            NGUITools.SetActive(ui.loginButtons.gameObject, false);

        if (NGUITools.GetActive(ui.loginEvrenix.gameObject))
        {
            ui.loginEvrenix.ClearValue();
            NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        }

        isWaitLoginInput = false;
    }

    public void OnCredit() {
        NGUITools.SetActive(ui.credit.gameObject, true);
    }

    public void OffCredit() {
        NGUITools.SetActive(ui.credit.gameObject, false);
    }

    /// <summary>
    /// Storing today's day-of-year keeps notices closed for the rest of the day unless
    /// isViewNoticeToday is set.
    /// </summary>
    public void CloseNotice() {
        save.info.option.lastConnectDayOfYear = System.DateTime.Today.DayOfYear;
        save.Save();

        NGUITools.SetActive(ui.title.gameObject, true);
        NGUITools.SetActive(ui.notice.gameObject, false);
    }

    public void ChangeNoticeOption() {
        // A checked toggle stores false, which turns the same-day reopening off. The value is
        // written to disk the next time save.Save runs.
        save.info.option.isViewNoticeToday = (UIToggle.current.value == false);
    }

    /// <summary>
    /// StartCoroutine is called by name, so the string must match the coroutine method's name.
    /// </summary>
    private void InitNotice() {
        Server.instance.RequestNoticeData();
        StartCoroutine("WaittingNotice");
        NGUITools.SetActive(ui.loading.gameObject, true);
    }
    /// <summary>
    /// Example: index 0 of 3 infos shows "1 / 3", hides the left button and shows the right one.
    /// </summary>
    private void UpdateNotice() {
        Defined.NoticeInfo info = serverData.notice.infos[currentNoticeIndex];
        ui.notice.noticeTextList.Clear();

        string[] strings = info.text.Split(splitKeward, StringSplitOptions.None);
        for (int i = 0; i < strings.Length; i++)
            ui.notice.noticeTextList.Add(strings[i]);

        ui.notice.noticeIndex.text = "" + (currentNoticeIndex + 1) + " / " + serverData.notice.infos.Count;
        NGUITools.SetActive(ui.notice.noticeLeftPageBtn.gameObject, currentNoticeIndex > 0);
        NGUITools.SetActive(ui.notice.noticeRightPageBtn.gameObject, (currentNoticeIndex + 1) < serverData.notice.infos.Count);
    }

    /// <summary>
    /// Waits at least 2 seconds and until the notice is ready, but never longer than 10 seconds.
    /// Data ready after 0.5s ends the wait at about 2s; data never ready ends it at 10s. Notices
    /// show only if the list is non-empty.
    /// </summary>
    private IEnumerator WaittingNotice()
    {
        var waitTime = 0f;
        while ((serverData.isReadyNotice == false || waitTime < 2.0f) && waitTime < 10.0f) {
            waitTime += Time.smoothDeltaTime;
            yield return null;
        }

        if (NGUITools.GetActive(ui.loading.gameObject))
            NGUITools.SetActive(ui.loading.gameObject, false);

        if (serverData.notice.infos.Count > 0) {
            NGUITools.SetActive(ui.notice.gameObject, true);
            UpdateNotice();
        }
    }

    public void NextNotice() {
        currentNoticeIndex++;
        UpdateNotice();
    }

    public void PrevNotice() {
        currentNoticeIndex--;
        UpdateNotice();
    }

    public void OnBtnFacebookLogin()
    {
    }

    /// <summary>
    /// Sets isWaitLoginInput as well, which keeps the login window tied to the same flag
    /// ShowInputID uses.
    /// </summary>
    public void OnBtnEvrenixLogin() {
        if (NGUITools.GetActive(ui.loginEvrenix) == false)
            NGUITools.SetActive(ui.loginEvrenix.gameObject, true);
        NGUITools.SetActive(ui.loginButtons.gameObject, false);

        isWaitLoginInput = true;
    }

    /// <summary>
    /// The local part allows word characters, dots and hyphens. The domain is dotted labels or a
    /// bracketed numeric prefix, ending in 2–4 letters or 1–3 digits. Any string without "@" fails.
    /// </summary>
    private bool IsValidEmail(string strIn)
    {
        return Regex.IsMatch(strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
    }

    public void OnToggleAgreement()
    {
        // Both toggles must be on. isAgree is saved so that Start skips the agreement panel on
        // later launches.
        if (togglePersonalAgree.value && toggleUsingAgree.value)
        {
            save.info.isAgree = true;
            save.Save();
            NGUITools.SetActive(panelAgreement, false);
            NGUITools.SetActive(panelTitle, true);
            if (ui.loginEvrenix.gameObject.activeInHierarchy == true)
                NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        }
    }

    /// <summary>
    /// Returns to the login buttons and closes any registration form. Clearing the flag stops
    /// ShowInputID from reopening the window.
    /// </summary>
    public void CloseLoginInput() {
        NGUITools.SetActive(ui.loginEvrenix.gameObject, false);
        NGUITools.SetActive(ui.loginButtons.gameObject, true);
        if (ui.registerNewMember.gameObject.activeInHierarchy == true)
            NGUITools.SetActive(ui.registerNewMember.gameObject, false);
        ui.stateLabel.text = string.Empty;
        isWaitLoginInput = false;
    }

    /// <summary>
    /// An empty password is ignored. On success the mode becomes MODE_NEW_ACCOUNT for the next
    /// Login.
    /// </summary>
    public void OnSubmitNewPassword()
    {
        string password = ui.newPassword.NewPassword;
        if (!String.IsNullOrEmpty(password))
        {
            Server.instance.RequestSetNewPassword(password);
            LoginMode = TitleCommand.MODE_NEW_ACCOUNT;
        }
    }

    /// <summary>
    /// Restarts the connection and stores the id with MODE_NEW_ACCOUNT and no saved password.
    /// LoginRetry sends at once only if the server still reports SS_LOGINFAILED; otherwise the
    /// connect path reaches Login through ProcessLogin, which picks up the registration password.
    /// </summary>
    public void OnSubmitNewAccount()
    {
        string id = ui.registerNewMember.ID;
        string password = ui.registerNewMember.NewPassword;
        if (!String.IsNullOrEmpty(id) && !String.IsNullOrEmpty(password))
        {
            server.StateInitialization();
            state = State.TC_CONNECT;
            SetupSaveInfoLogin(id);
            save.info.usePassword = false;
            LoginMode = TitleCommand.MODE_NEW_ACCOUNT;

            LoginRetry();
        }
        else if (CharacterMessageBox.IsActive() == false)
        {
            CharacterMessageBox.instance.Active("Try Again!");
        }

        Debug.Log("New Account!");
    }
}
