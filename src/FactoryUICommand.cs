/*
 * Runs the factory and lobby screen as one Unity MonoBehaviour, built on NGUI widgets, the game's
 * Server and ServerData singletons and a set of data tables. Awake builds pooled list items for
 * tanks, crew cards, lab parts, achievements and shop slots. Start fills them in and picks the
 * selected tank. Update then polls connection, matching, room-timer and reward state every frame
 * and redraws the widgets. Most handlers share the selected-index fields, which index playerInfos,
 * cardInfos and partInfos and match list items named with two-digit positions. Button handlers
 * send a server request, and public methods such as ChangeTankCrew, UpdateSellCard and
 * UpdateTankEffect later apply the reply, while isAnimationPlay blocks input during effects.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using Guid = System.Guid;
using UnityEngine;

public class FactoryUICommand : MonoBehaviour
{
   /// <summary>
   /// Upper bound on owned crew cards. BuyCardByGold and BuyCardByGem check it before asking the
   /// server for a card, and it is the denominator of the "n / 99" count label.
   /// </summary>
   private const int LIMIT_COUNT_CARD = 99;

   /// <summary>
   /// Inspector-assigned roots of every panel on this screen. Almost every method reaches its
   /// widgets through this object.
   /// </summary>
   public FactoryUICommand.FactoryUI ui;
   /// <summary>
   /// Tutorial overlays. UpdateMenu and UpdateLobbyTutorial show them, and the close and "do not
   /// show again" handlers hide them.
   /// </summary>
   public FactoryUICommand.TutorialUI tutorial;
   public UISprite adBackside;
   /// <summary>
   /// Display spot for the selected tank's model. Reinforce, purchase and repair particles spawn
   /// one unit above it.
   /// </summary>
   public Transform spotTrans;
   /// <summary>
   /// Parking transform for every tank model that is not selected. UpdatePlayerTankList moves
   /// models between this and spotTrans.
   /// </summary>
   public Transform blindSpotTrans;

   /// <summary>
   /// Cached in Awake from Server.instance so the per-frame code does not go through the singleton
   /// each time.
   /// </summary>
   private Server server;
   private ServerData serverData;
   /// <summary>
   /// One entry per non-MONSTER tank table row, in table order. An entry's position equals the
   /// two-digit name of its list item, which lets SelectTankItem turn a clicked item back into an
   /// index.
   /// </summary>
   private List<FactoryUICommand.PlayerInfo> playerInfos;
   /// <summary>
   /// One entry per owned card, kept in list order. UpdateSellCard removes entries and
   /// CompleteCardEffect appends them, so indexes shift after a sale until
   /// CompleteCardSellAnimation renames the grid children.
   /// </summary>
   private List<FactoryUICommand.CardInfo> cardInfos;
   /// <summary>
   /// One entry per ReinforcePartTable row, in table order. selectedPartIndex and
   /// reinforcePartIndex index into it.
   /// </summary>
   private List<FactoryUICommand.PartInfo> partInfos;
   private List<FactoryUICommand.AchieveInfo> achieveInfos;
   /// <summary>
   /// Set while a card draw, card sale, reinforce or repair effect is running. Menu switches,
   /// purchases and Update_Main return early while it is true.
   /// </summary>
   private bool isAnimationPlay;
   /// <summary>
   /// Records whether the last reinforce failed. It is set before ReinforceAnimation starts and
   /// read when CompleateTankReinforceEffect picks the particle, the message and the level change.
   /// </summary>
   private bool isReinforceFail;
   /// <summary>
   /// Chooses what the crew panel shows: true shows the big card for selectedCardIndex, false shows
   /// the buy-card buttons.
   /// </summary>
   private bool isShowCardInfo;
   private bool isShowCareStateCommand;
   private bool isShowSelectActiveSkill;
   private bool isShowUserSlotOption;
   /// <summary>
   /// True only until the end of the first Update, so Update_TankState's unlock pass runs exactly
   /// once.
   /// </summary>
   private bool isFirstLoop;
   /// <summary>
   /// Set by CloseGameOption when the language changed. Update turns it into a single restart
   /// prompt and clears it in the same frame.
   /// </summary>
   private bool isRestart;
   /// <summary>
   /// The index fields below use -1 for "nothing selected"; each prev* field remembers the entry
   /// whose highlight has to be removed.
   /// </summary>
   private int selectedTankIndex;
   private int prevSelectedTankIndex;
   private int selectedCardIndex;
   private int prevSelectedCardIndex;
   private int selectedPartIndex;
   private int prevSelectedPartIndex;
   private int selectedActiveSkillIndex;
   private int selectedUserSlotIndex;
   /// <summary>
   /// The card returned by the server. It is held between CreateCardEffect starting the draw
   /// animation and CompleteCardEffect adding it to the list.
   /// </summary>
   private Defined.CardInfo cDrawCard;
   /// <summary>
   /// Mode of the crew command button. BOARD puts the selected card on the tank, ALIGHT removes the
   /// tank's crew, and INACTIVE hides the command block.
   /// </summary>
   private FactoryUICommand.CardStateCommandLeftButtonState leftBtnState;
   /// <summary>
   /// This screen's own matching state. UpdateMatching moves it between none, matching and
   /// waiting-room in step with server.matchState.
   /// </summary>
   private FactoryUICommand.Matching matching;
   /// <summary>
   /// Seconds since the room leader became ready, used for the 3-2-1 start countdown. It goes back
   /// to zero whenever the leader is not ready.
   /// </summary>
   private float time;
   /// <summary>
   /// Seconds accumulated since the last mail request. UpdateMailCountCheck asks again once it
   /// passes 60.
   /// </summary>
   private float minuteOne;
   /// <summary>
   /// Current achievement filter, cycled by OnClickChangeAchieveShowState.
   /// </summary>
   private FactoryUICommand.AchieveShowMode showMode;
   private bool isShowNaver;
   /// <summary>
   /// Which currency started the pending card draw. CreateCardEffect uses it to pick the gold or
   /// gem draw animation.
   /// </summary>
   private FactoryUICommand.CardBuyType cardBuyType;
   /// <summary>
   /// While true, Update_DailyReward counts timeQuitPremiumService down and closes the reward popup
   /// when it falls below zero.
   /// </summary>
   private bool isShowPremiumService;
   private float timeQuitPremiumService;
   private bool isInit;
   /// <summary>
   /// Language saved when the option panel opens. CloseGameOption compares it with the saved
   /// setting to decide whether a restart is needed.
   /// </summary>
   private Defined.LanguageType langType;
   /// <summary>
   /// Running total that throttles the sound slider callback; see OptionSoundState.
   /// </summary>
   private float reactionTime;
   /// <summary>
   /// partInfos index of the part whose reinforce was confirmed. CompleateTankReinforceEffect
   /// updates that row, even if the selection moved meanwhile.
   /// </summary>
   private int reinforcePartIndex;
   /// <summary>
   /// True while the local hour is 0, 6, 12 or 18. Update_LabState refreshes it and
   /// UpdatePlayerLabInfo uses it to show the next-time hint.
   /// </summary>
   private bool isValidGemUpgrade;
   /// <summary>
   /// Time.time at which Update_LabState next recomputes isValidGemUpgrade. It starts at 0, so the
   /// first frame computes it at once.
   /// </summary>
   private float nextGemUpgreadeUpdate;
   /// <summary>
   /// Latched true when ServerData reports a new invite. Only UpdateInviteRoomInfo clears it.
   /// </summary>
   private bool isShowInviteAlram;
   private System.Diagnostics.Stopwatch timerAddDevice;
   /// <summary>
   /// Map index last drawn by UpdateRoomMapPanel. The starting -1 forces the first draw.
   /// </summary>
   private int lastMapIndex;
   /// <summary>
   /// Skill last drawn by UpdateSkillButtons. It starts at 0 while Start_Room sets selectSkill to
   /// -1, so the first room frame always redraws.
   /// </summary>
   private int lastSkillIndex;
   /// <summary>
   /// Whether the room auto-start timer is running, meaning serverData.roomTimer &gt; 0.
   /// </summary>
   private bool isAutoCount;
   /// <summary>
   /// Colour state of the countdown label, which UpdateRoomUIWidget moves between none, white and
   /// red.
   /// </summary>
   private FactoryUICommand.AutoCountState countState;
   /// <summary>
   /// The flags below say which room sub-panels should be open. UpdateRoomUIWidget compares each
   /// flag with the widget's active state every frame and only toggles on a change.
   /// </summary>
   private bool isShowCreateRoomMenu;
   /// <summary>
   /// Set when a quick repair is sent. It blocks another request until UpdateTankEffect(3) reports
   /// the repair.
   /// </summary>
   private bool isSendedQuickRepair;
   private bool isShowPlayerInviteMenu;
   private bool isShowInviteRoomMenu;
   /// <summary>
   /// Set when the player asks to invite a friend. UpdatePlayerInviteList reads it to open the
   /// invite menu once the friend list arrives.
   /// </summary>
   private bool isShowInviteList;
   /// <summary>
   /// Set when the chat keyboard is opened. It makes sure the finished text is sent only once.
   /// </summary>
   private bool isChatInput;
   /// <summary>
   /// Mode chosen on this screen. It decides the slot count and team colours in UpdateMatching and
   /// is passed to RequestMatch.
   /// </summary>
   private Server.PlayType currentPlayType;
   private TouchScreenKeyboard keyboard;
   /// <summary>
   /// Mini-card atlas assigned to player portraits in room slots. It is loaded once in Start_Room.
   /// </summary>
   private UIAtlas atlasMiniCard;
   /// <summary>
   /// Shop items per toggle category. METAL concatenates the copper, iron, aluminium and titanium
   /// pages, in that order.
   /// </summary>
   private Dictionary<FactoryUICommand.ShopToggleCategory, List<ShopResourceTable.Item>> shopResources;
   /// <summary>
   /// Pooled row buttons, each holding a top and a bottom item slot. The pool is sized in
   /// CreateShopResource for the largest category.
   /// </summary>
   private List<UIInterfaceShopItemButton> shopItems;
   /// <summary>
   /// Shop category on display. NONE means the shop is closed, so the next category selector always
   /// rebuilds.
   /// </summary>
   private FactoryUICommand.ShopToggleCategory cShopToggleCategory;
   /// <summary>
   /// Maps an item's position in the current category list to the UI slot that shows it.
   /// UpdateShopResource rebuilds it on every redraw.
   /// </summary>
   private Dictionary<int, UIInterfaceShopItemButton.Item> categoryItems;
   /// <summary>
   /// Random tag from 0 to 9999, drawn on each shop redraw and attached to every
   /// RequestBillingDebug call so the log lines of one purchase can be matched.
   /// </summary>
   private int BillingDebugIdentifier;
   /// <summary>
   /// Ranking page last requested.
   /// </summary>
   private int currentPageRanking;
   /// <summary>
   /// Last value reported through SetLastPage. OnBtnRightSocial wraps to page 0 when it is below
   /// 10; starting at 1000 keeps that wrap off until the server reports.
   /// </summary>
   private int numOfLastListRanking;

   /// <summary>
   /// Field defaults for the MonoBehaviour; Unity calls this constructor before Awake. Selection
   /// indexes start at -1, and the collections are created here so Awake can fill them.
   /// </summary>
   public FactoryUICommand()
   {
      this.cardBuyType = FactoryUICommand.CardBuyType.GOLD;
      this.timeQuitPremiumService = 3f;
      this.reinforcePartIndex = -1;
      this.lastMapIndex = -1;
      this.currentPlayType = Server.PlayType.PT_NONE;
      this.shopResources = new Dictionary<FactoryUICommand.ShopToggleCategory, List<ShopResourceTable.Item>>();
      this.shopItems = new List<UIInterfaceShopItemButton>();
      this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.NONE;
      this.categoryItems = new Dictionary<int, UIInterfaceShopItemButton.Item>();
      this.numOfLastListRanking = 1000;
      this.playerInfos = new List<FactoryUICommand.PlayerInfo>();
      this.cardInfos = new List<FactoryUICommand.CardInfo>();
      this.partInfos = new List<FactoryUICommand.PartInfo>();
      this.achieveInfos = new List<FactoryUICommand.AchieveInfo>();
      this.isFirstLoop = true;
      this.selectedTankIndex = -1;
      this.prevSelectedTankIndex = -1;
      this.selectedCardIndex = -1;
      this.prevSelectedCardIndex = -1;
      this.selectedPartIndex = -1;
      this.prevSelectedPartIndex = -1;
      this.selectedActiveSkillIndex = -1;
      this.selectedUserSlotIndex = -1;
   }

   /// <summary>
   /// Singleton handle, assigned in Awake. RequestLeaveRoom also goes through it.
   /// </summary>
   public static FactoryUICommand instance
   {
      get;
      private set;
   }

   /// <summary>
   /// Caches the singletons first because every section's Awake reads server or serverData.
   /// Awake_GameOption runs before the lists exist, so it only reaches sound components already
   /// under this object.
   /// </summary>
   private void Awake()
   {
      this.server = Server.instance;
      this.serverData = ServerData.instance;
      FactoryUICommand.instance = this;
      this.Awake_GameOption();
      this.Awake_TankState();
      this.Awake_CardState();
      this.Awake_LabState();
      this.Awake_AchieveState();
      this.Awake_SocialRanking();
      this.Awake_Room();
      this.Awake_Shop();

      // When the player is already in a room, for example on coming back to this scene, the lobby
      // music plays instead of the factory music.
      if (server.IsRoom())
      {
         BgmManager.instance.PlayLobbyBgm();
      }
      else
      {
         BgmManager.instance.PlayFactoryBgm();
      }
      // Polls the billing inventory now and then once per second for as long as this component is
      // enabled.
      InvokeRepeating("CheckQueryInventory", 0f, 1f);

      // Asks for the first mail page at once; UpdateMailCountCheck repeats the request about once
      // a minute.
      Server.instance.RequestUserMail(1);

      ChartBoostManager.instance.Init();


   }

   /// <summary>
   /// Called by name through InvokeRepeating, so renaming this method silently stops the polling.
   /// </summary>
   private void CheckQueryInventory() {
      GoogleBilling.QueryInvetory();
   }

   /// <summary>
   /// Runs after every Awake. Start_TankState must come before Start_CardState and UpdateMenu,
   /// because they read playerInfos[selectedTankIndex] and InitSelectTank is what first sets that
   /// index.
   /// </summary>
   private void Start()
   {
      this.Start_Main();
      this.Start_TankState();
      this.Start_CardState();
      this.Start_LabState();
      this.Start_AchieveState();
      this.Start_SocialRanking();
      this.Start_Room();
      this.Start_Shop();
      this.Start_Option();
      this.UpdateMainState();
      this.UpdateMenu();
   }

   private void Update()
   {
      // Shows the disconnect alert once, when the connection is incomplete. It is skipped while a
      // restart is pending, and ServerAlert.IsActive stops it being reopened every frame.
      if (!this.server.IsComplete() && !this.isRestart && !ServerAlert.IsActive())
      {
         ServerAlert.instance.Active(StringTable.instance.GetString("serverdisconnect"), false);
      }
      // The flag is cleared even when another yes/no dialog already holds the alert, so in that
      // case the restart prompt is dropped rather than queued.
      if (this.isRestart)
      {
         if (!AlertYesNo.IsActive())
         {
            // On confirmation the scene disconnects and reloads the "logo" scene. CloseGameOption
            // saved the new language beforehand.
            AlertYesNo.instance.Active(StringTable.instance.GetString("checkrestart"), delegate {
               this.server.Disconnect();
               SceneLoader.instance.Load("logo");
            });
         }
         this.isRestart = false;
      }
      // GetKey stays true every frame the key is held, so the IsActive check is what keeps quit
      // prompts from stacking.
      if (Input.GetKey(KeyCode.Escape) && !AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active(StringTable.instance.GetString("quitmessage"), delegate {
            Application.Quit();
         });
      }
      // Update_Main returns early while an effect plays; the other sections keep updating.
      this.Update_Main();
      this.Update_Room();
      this.Update_TankState();
      this.Update_Option();
      this.Update_DailyReward();
      this.Update_AchieveState();
      this.Update_LabState();
      // Cleared only after every section ran, so Update_TankState sees the flag true for exactly
      // one frame.
      if (this.isFirstLoop)
      {
         this.isFirstLoop = false;
      }

      this.UpdateMailCountCheck();
   }

   /// <summary>
   /// Adds each frame's duration. After more than 60 seconds it requests mail page 1 and resets to
   /// zero; the overshoot is dropped, so the interval is slightly over a minute.
   /// </summary>
   void UpdateMailCountCheck() {
      minuteOne += Time.deltaTime;
      if (minuteOne > 60.0f) {

         Server.instance.RequestUserMail(1);
         minuteOne = 0.0f;
      }   
   }

   /// <summary>
   /// Public refresh for tank data changed from outside. Only the tank menu redraws: stats,
   /// ownership visuals and the list highlight; other menus ignore the call.
   /// </summary>
   public void RefreshInfo()
   {
      switch (this.ui.main.menuType)
      {
         case FactoryMenuType.F_MENU_TANK:
            this.UpdatePlayerTankInfo();
            this.UpdateServerTank();
            this.UpdatePlayerTankList();
            break;
      }
   }

   /// <summary>
   /// Hides every panel and tutorial, then opens the one for ui.main.menuType. Callers change
   /// menuType first through ui.main.SelectMenu.
   /// </summary>
   private void UpdateMenu()
   {
      this.CloseAlredyOpenWindow();
      this.CloseAlreadyOpenTutorial();
      switch (this.ui.main.menuType)
      {
         case FactoryMenuType.F_MENU_TANK:
            {
               NGUITools.SetActive(this.ui.tankState.gameObject, true);
               // PlayerPrefs.GetString returns an empty string for a missing key, so a tutorial
               // shows until SetInvisibleAgainTutorial stores "false" under its key.
               bool showTutorial = this.server.IsConnect() && PlayerPrefs.GetString(Shared.confKeyTutorialTank) != "false";
               if (showTutorial)
               {
                  // Labels are found by hierarchy path. Renaming "Speech_bubble" or its children
                  // makes Find return null and this line throw.
                  UILabel speechLabel = this.tutorial.tank.transform.Find("Speech_bubble/Label").gameObject.GetComponent<UILabel>();
                  speechLabel.text = StringTable.instance.GetString("tutTank");
                  UILabel checkboxLabel = this.tutorial.tank.transform.Find("Speech_bubble/CheckboxTank/Label").gameObject.GetComponent<UILabel>();
                  checkboxLabel.text = StringTable.instance.GetString("noticeReviewOption");
               }
               NGUITools.SetActive(this.tutorial.tank, showTutorial);
               this.UpdatePlayerTankInfo();
               this.InitTankListInterface();
               break;
            }
         case FactoryMenuType.F_MENU_CREW:
            {
               NGUITools.SetActive(this.ui.cardState.gameObject, true);
               bool showTutorial = this.server.IsConnect() && PlayerPrefs.GetString(Shared.confKeyTutorialCrew) != "false";
               if (showTutorial)
               {
                  UILabel speechLabel = this.tutorial.crew.transform.Find("Speech_bubble/Label").gameObject.GetComponent<UILabel>();
                  speechLabel.text = StringTable.instance.GetString("tutCrew");
                  UILabel checkboxLabel = this.tutorial.crew.transform.Find("Speech_bubble/CheckboxCrew/Label").gameObject.GetComponent<UILabel>();
                  checkboxLabel.text = StringTable.instance.GetString("noticeReviewOption");
                  UILabel cardLabel = this.tutorial.crew.transform.Find("card/Label").gameObject.GetComponent<UILabel>();
                  cardLabel.text = StringTable.instance.GetString("tutCrew01");
                  UILabel crewLabel = this.tutorial.crew.transform.Find("crew/Label").gameObject.GetComponent<UILabel>();
                  crewLabel.text = StringTable.instance.GetString("tutCrew02");
                  UILabel boardLabel = this.tutorial.crew.transform.Find("board/Label").gameObject.GetComponent<UILabel>();
                  boardLabel.text = StringTable.instance.GetString("tutCrew03");
               }
               NGUITools.SetActive(this.tutorial.crew, showTutorial);
               // ShowTankCrewCard reads playerInfos[selectedTankIndex] without a bounds check, so
               // the crew menu needs a selected tank.
               this.ShowTankCrewCard();
               this.InitCardListInterface();
               this.UpdateCrewSlot();
               break;
            }
         case FactoryMenuType.F_MENU_ACHIEVE:
            NGUITools.SetActive(this.ui.achieveState.gameObject, true);
            this.UpdatePlayerAchieveList();
            break;
         case FactoryMenuType.F_MENU_LAB:
            {
               NGUITools.SetActive(this.ui.labState.gameObject, true);
               bool showTutorial = this.server.IsConnect() && PlayerPrefs.GetString(Shared.confKeyTutorialLab) != "false";
               if (showTutorial)
               {
                  UILabel speechLabel = this.tutorial.lab.transform.Find("Speech_bubble/Label").gameObject.GetComponent<UILabel>();
                  speechLabel.text = StringTable.instance.GetString("tutLab") + "\n" + StringTable.instance.GetString("tutLab01") + "\n" + StringTable.instance.GetString("tutLab02");
                  UILabel checkboxLabel = this.tutorial.lab.transform.Find("Speech_bubble/CheckboxLab/Label").gameObject.GetComponent<UILabel>();
                  checkboxLabel.text = StringTable.instance.GetString("noticeReviewOption");
               }
               NGUITools.SetActive(this.tutorial.lab, showTutorial);
               // Clearing both indexes lets UpdatePlayerLabList select the first visible part, so
               // the lab never opens on a part the new tank lacks.
               this.selectedPartIndex = (this.prevSelectedPartIndex = -1);
               this.UpdatePlayerLabList();
               this.UpdatePlayerLabInfo();
               break;
            }
         case FactoryMenuType.F_MENU_SOCIAL:
            NGUITools.SetActive(this.ui.social.gameObject, true);
            // Ranking requests go out only on a complete connection. OnPage(0) clears the ten rows
            // and asks for page 0; OnPageMyRank asks for page -1, the player's own rank.
            if (this.server.IsComplete())
            {
               this.OnPage(0);
               this.OnPageMyRank();
            }
            break;
      }
   }

   /// <summary>
   /// Returns null when no entry holds the guid; callers that dereference the result assume the
   /// card exists.
   /// </summary>
   private FactoryUICommand.CardInfo GetCardInfo(Guid guid)
   {
      return this.cardInfos.Find((FactoryUICommand.CardInfo info) => info.info.guid == guid);
   }

   /// <summary>
   /// Returns -1 when the guid is absent.
   /// </summary>
   private int GetCardInfoIndex(Guid guid)
   {
      return this.cardInfos.FindIndex((FactoryUICommand.CardInfo info) => info.info.guid == guid);
   }

   /// <summary>
   /// Called by a tutorial's close button. The button's GameObject name picks the overlay, so those
   /// names must stay "BtnTank", "BtnLab", "BtnCrew", "BtnLobby" and "BtnActiveSkill".
   /// </summary>
   public void OnCloseTutorial()
   {
      string buttonName = UIButton.current.name;
      if (buttonName != null)
      {
         if (!(buttonName == "BtnTank"))
         {
            if (!(buttonName == "BtnLab"))
            {
               if (!(buttonName == "BtnCrew"))
               {
                  if (!(buttonName == "BtnLobby"))
                  {
                     if (buttonName == "BtnActiveSkill")
                     {
                        NGUITools.SetActive(this.tutorial.activeSkill, false);
                     }
                  }
                  else
                  {
                     NGUITools.SetActive(this.tutorial.lobby, false);
                  }
               }
               else
               {
                  NGUITools.SetActive(this.tutorial.crew, false);
               }
            }
            else
            {
               NGUITools.SetActive(this.tutorial.lab, false);
            }
         }
         else
         {
            NGUITools.SetActive(this.tutorial.tank, false);
         }
      }
   }

   /// <summary>
   /// Called by a "do not show again" checkbox. It acts only when the box becomes checked: it
   /// writes "false" under that tutorial's key and hides it, so unchecking cannot re-enable a
   /// tutorial from here.
   /// </summary>
   public void SetInvisibleAgainTutorial()
   {
      if (!UIToggle.current.value)
      {
         return;
      }
      string toggleName = UIToggle.current.name;
      if (toggleName == null)
      {
         return;
      }
      if (!(toggleName == "CheckboxTank"))
      {
         if (!(toggleName == "CheckboxLab"))
         {
            if (!(toggleName == "CheckboxCrew"))
            {
               if (!(toggleName == "CheckboxLobby"))
               {
                  if (toggleName == "CheckboxActiveSkill")
                  {
                     PlayerPrefs.SetString(Shared.confKeyTutorialSkill, "false");
                     NGUITools.SetActive(this.tutorial.activeSkill, false);
                  }
               }
               else
               {
                  PlayerPrefs.SetString(Shared.confKeyTutorialLobby, "false");
                  NGUITools.SetActive(this.tutorial.lobby, false);
               }
            }
            else
            {
               PlayerPrefs.SetString(Shared.confKeyTutorialCrew, "false");
               NGUITools.SetActive(this.tutorial.crew, false);
            }
         }
         else
         {
            PlayerPrefs.SetString(Shared.confKeyTutorialLab, "false");
            NGUITools.SetActive(this.tutorial.lab, false);
         }
      }
      else
      {
         PlayerPrefs.SetString(Shared.confKeyTutorialTank, "false");
         NGUITools.SetActive(this.tutorial.tank, false);
      }
   }

   /// <summary>
   /// Hides every main panel, including the shop. menuType has normally been changed already, so
   /// the crew slot widget shows only when connected and the new menu is not achievements.
   /// </summary>
   public void CloseAlredyOpenWindow()
   {
      bool active = this.ui.main.menuType != FactoryMenuType.F_MENU_ACHIEVE && this.server.IsConnect();
      if (NGUITools.GetActive(this.ui.tankState.gameObject))
      {
         NGUITools.SetActive(this.ui.tankState.gameObject, false);
      }
      if (NGUITools.GetActive(this.ui.cardState.gameObject))
      {
         NGUITools.SetActive(this.ui.cardState.gameObject, false);
      }
      if (NGUITools.GetActive(this.ui.achieveState.gameObject))
      {
         NGUITools.SetActive(this.ui.achieveState.gameObject, false);
      }
      if (NGUITools.GetActive(this.ui.social.gameObject))
      {
         NGUITools.SetActive(this.ui.social.gameObject, false);
      }
      if (NGUITools.GetActive(this.ui.labState.gameObject))
      {
         NGUITools.SetActive(this.ui.labState.gameObject, false);
      }
      if (NGUITools.GetActive(this.ui.shop.gameObject))
      {
         NGUITools.SetActive(this.ui.shop.gameObject, false);
      }
      // This is only the default; UpdateCrewSlot later hides the widget again when the selected
      // tank is not owned.
      NGUITools.SetActive(this.ui.main.crew.widget.gameObject, active);
   }

   /// <summary>
   /// Hides all five tutorial overlays so a menu change never leaves one on screen.
   /// </summary>
   public void CloseAlreadyOpenTutorial()
   {
      if (NGUITools.GetActive(this.tutorial.tank))
      {
         NGUITools.SetActive(this.tutorial.tank, false);
      }
      if (NGUITools.GetActive(this.tutorial.lab))
      {
         NGUITools.SetActive(this.tutorial.lab, false);
      }
      if (NGUITools.GetActive(this.tutorial.crew))
      {
         NGUITools.SetActive(this.tutorial.crew, false);
      }
      if (NGUITools.GetActive(this.tutorial.lobby))
      {
         NGUITools.SetActive(this.tutorial.lobby, false);
      }
      if (NGUITools.GetActive(this.tutorial.activeSkill))
      {
         NGUITools.SetActive(this.tutorial.activeSkill, false);
      }
   }

   private void Awake_AchieveState()
   {
      this.CreatePlayerAchieve();
   }

   /// <summary>
   /// Sets the filter button caption, then applies the filter to the already-built list.
   /// </summary>
   private void Start_AchieveState()
   {
      this.UpdatePlayerAchieveInfo();
      this.UpdatePlayerAchieveList();
   }

   private void Update_AchieveState()
   {
   }

   /// <summary>
   /// Builds one achievement row per AchieveTable item, in table order. Completion comes from
   /// serverData.achieves. Each row links to the row just before it when both share the same
   /// nonzero set, which forms the chain that UpdatePlayerAchieveList unlocks step by step.
   /// </summary>
   private void CreatePlayerAchieve()
   {
      int listIndex = 0;
      FactoryUICommand.AchieveInfo prevInfo = null;
      foreach (AchieveTable.Item current in AchieveTable.instance.items)
      {
         FactoryUICommand.AchieveInfo info = new FactoryUICommand.AchieveInfo();
         // On the first row prevInfo becomes the row itself, so the set comparison below compares
         // that row with itself.
         if (prevInfo == null)
         {
            prevInfo = info;
         }
         UIInterfaceFactoryAchieveListItem listItem = UnityEngine.Object.Instantiate(this.ui.achieveState.list.sample) as UIInterfaceFactoryAchieveListItem;
         // The GameObject name is the two-digit position; the inner item is named after the
         // achievement index.
         listItem.gameObject.name = listIndex.ToString("D2");
         listItem.item.name = current.index.ToString();
         listItem.transform.parent = this.ui.achieveState.list.grid.transform;
         listItem.transform.localPosition = Vector3.zero;
         listItem.transform.localRotation = Quaternion.identity;
         listItem.transform.localScale = Vector3.one;
         bool isComplete = false;
         // Linear scan of completed indexes per row, so build cost is rows times completed
         // achievements.
         foreach (int achieveIndex in this.serverData.achieves)
         {
            if (achieveIndex == current.index)
            {
               isComplete = true;
               listItem.AchieveComplete();
               break;
            }
         }
         listItem.name.text = current.type;
         listItem.rewardImage.spriteName = Shared.GetAchieveRewardImage(current.rewardType);
         // For tank rewards rewardValue holds a tank table index. int.Parse throws if that text is
         // not a number.
         if (current.rewardType == Defined.AchieveRewardType.AR_TANK)
         {
            listItem.rewardValue.text = StringTable.instance.GetString(TankTable.instance.GetItem(int.Parse(current.rewardValue)).type);
         }
         else
         {
            // Campaign-clear rows show their description text in place of the reward value.
            listItem.rewardValue.text = ((current.category != Defined.AchieveCategory.CAMPAIN_CLEAR) ? current.rewardValue : current.desc);
         }
         info.isComplete = isComplete;
         info.uiListItem = listItem;
         info.data = current;
         // Links only adjacent rows of the same set; a set entry whose predecessor row belongs to
         // another set gets no link.
         if (prevInfo.data.setInfo.set > 0 && prevInfo.data.setInfo.set == info.data.setInfo.set)
         {
            info.prevAchieveSet = prevInfo;
         }
         this.achieveInfos.Add(info);
         prevInfo = info;
         listIndex++;
      }
      this.ui.achieveState.list.Reposition();
   }

   /// <summary>
   /// Applies the filter. TOTAL shows every row that is standalone (set 0) or complete if it is
   /// switched on. In a set, the first entry (setInfo.index 0) shows when on and each later entry
   /// only after the one before is complete. CLEAR shows completed rows whatever isOn says. Any
   /// other mode shows incomplete, switched-on rows and ignores the chain.
   /// </summary>
   private void UpdatePlayerAchieveList()
   {
      switch (this.showMode)
      {
         case FactoryUICommand.AchieveShowMode.TOTAL:
            foreach (FactoryUICommand.AchieveInfo current in this.achieveInfos)
            {
               if (current.isComplete || current.data.setInfo.set == 0)
               {
                  NGUITools.SetActive(current.uiListItem.gameObject, current.data.isOn);
                  NGUITools.SetActive(current.uiListItem.compleateLabel.gameObject, current.isComplete);
               }
               else if (current.data.setInfo.set > 0)
               {
                  if (current.data.setInfo.index == 0)
                  {
                     NGUITools.SetActive(current.uiListItem.gameObject, current.data.isOn);
                  }
                  else
                  {
                     // Needs prevAchieveSet to be set for any set entry with index above 0, so
                     // each set's rows must sit next to each other in the table with index 0
                     // first. For set rows 0, 1, 2, row 1 appears once row 0 is complete.
                     NGUITools.SetActive(current.uiListItem.gameObject, current.prevAchieveSet.isComplete && current.data.isOn);
                  }
                  NGUITools.SetActive(current.uiListItem.compleateLabel.gameObject, current.isComplete);
               }
               this.UpdateAchieveListItem(current);
            }
            break;
         case FactoryUICommand.AchieveShowMode.CLEAR:
            foreach (FactoryUICommand.AchieveInfo current in this.achieveInfos)
            {
               NGUITools.SetActive(current.uiListItem.gameObject, current.isComplete);
               this.UpdateAchieveListItem(current);
            }
            break;
         default:
            foreach (FactoryUICommand.AchieveInfo current in this.achieveInfos)
            {
               NGUITools.SetActive(current.uiListItem.gameObject, !current.isComplete && current.data.isOn);
               this.UpdateAchieveListItem(current);
            }
            break;
      }
      // Repositions the grid so hidden rows leave no gaps.
      this.ui.achieveState.list.Reposition();
   }

   /// <summary>
   /// Picks the counter that measures this achievement, then writes "min(goal, progress) / goal".
   /// With goal 100 and 130 total kills the label reads "100 / 100". Yes/no categories write "0 /
   /// 1" or "1 / 1" from isComplete instead.
   /// </summary>
   private void UpdateAchieveListItem(FactoryUICommand.AchieveInfo info)
   {
      int progress = 0;
      switch (info.data.category)
      {
         case Defined.AchieveCategory.KILL_RANK:
            switch (info.data.target)
            {
               // Rank kills are chosen by the row's target letter; an unknown letter leaves
               // progress at 0.
               case "A":
                  progress = this.serverData.achieveData.killCnt_A;
                  break;
               case "B":
                  progress = this.serverData.achieveData.killCnt_B;
                  break;
               case "C":
                  progress = this.serverData.achieveData.killCnt_C;
                  break;
               case "D":
                  progress = this.serverData.achieveData.killCnt_D;
                  break;
               case "E":
                  progress = this.serverData.achieveData.killCnt_E;
                  break;
               case "F":
                  progress = this.serverData.achieveData.killCnt_F;
                  break;
               case "G":
                  progress = this.serverData.achieveData.killCnt_G;
                  break;
            }
            break;
         case Defined.AchieveCategory.KILL_TOTAL:
            progress = this.serverData.achieveData.totalKill;
            break;
         case Defined.AchieveCategory.TIME_PLAY:
            progress = this.serverData.achieveData.battleTimeMiniute;
            break;
         case Defined.AchieveCategory.COUNT_DAY:
            progress = this.serverData.achieveData.playDate;
            break;
         case Defined.AchieveCategory.COUNT_ENCHANT:
            progress = this.serverData.achieveData.reinforceCnt;
            break;
         case Defined.AchieveCategory.COUNT_CARD:
            progress = this.serverData.achieveData.crewCnt;
            break;
         case Defined.AchieveCategory.COUNT_BATTLE:
            Debug.LogError("Check this.");
            break;
         case Defined.AchieveCategory.CAMPAIN_CLEAR:
            info.uiListItem.progressLabel.text = ((!info.isComplete) ? "0 / 1" : "1 / 1");
            break;
         case Defined.AchieveCategory.KILL_TARGET_RAID:
            {
               progress = 0;
               // Raid-target kills are stored in serverData.recodes under the row's target parsed
               // as a number. A missing key counts as 0, and a non-numeric target makes int.Parse
               // throw.
               int key = int.Parse(info.data.target);
               if (this.serverData.recodes.ContainsKey(key))
               {
                  progress = this.serverData.recodes[key];
               }
               break;
            }
         case Defined.AchieveCategory.KILL_COUNT_RAID:
            progress = this.serverData.achieveData.killCntRaid;
            break;
         case Defined.AchieveCategory.KILL_POINT_RAID:
            progress = this.serverData.achieveData.killPointRaid;
            break;
         case Defined.AchieveCategory.RAID_CLEAR:
            info.uiListItem.progressLabel.text = ((!info.isComplete) ? "0 / 1" : "1 / 1");
            break;
         case Defined.AchieveCategory.GET_EVENT_ITEM:
            {
               progress = 0;
               int key = int.Parse(info.data.target);
               if (this.serverData.recodes.ContainsKey(key))
               {
                  progress = this.serverData.recodes[key];
               }
               // Event items write their label here because the category is not in the second
               // switch.
               info.uiListItem.progressLabel.text = Mathf.Min(info.data.value, progress) + " / " + info.data.value;
               break;
            }
      }
      // Writes the numeric label for every counter-based category. Categories not listed keep the
      // text set above.
      switch (info.data.category)
      {
         case Defined.AchieveCategory.KILL_RANK:
         case Defined.AchieveCategory.KILL_TOTAL:
         case Defined.AchieveCategory.TIME_PLAY:
         case Defined.AchieveCategory.COUNT_DAY:
         case Defined.AchieveCategory.COUNT_ENCHANT:
         case Defined.AchieveCategory.COUNT_CARD:
         case Defined.AchieveCategory.KILL_TARGET_RAID:
         case Defined.AchieveCategory.KILL_COUNT_RAID:
         case Defined.AchieveCategory.KILL_POINT_RAID:
            info.uiListItem.progressLabel.text = Mathf.Min(info.data.value, progress) + " / " + info.data.value;
            break;
      }
   }

   /// <summary>
   /// Shows the caption that matches the current filter; MAX has no caption and leaves the text
   /// unchanged.
   /// </summary>
   private void UpdatePlayerAchieveInfo()
   {
      switch (this.showMode)
      {
         case FactoryUICommand.AchieveShowMode.TOTAL:
            this.ui.achieveState.sortButton.label.text = StringTable.instance.GetString("achieveBtn_total");
            break;
         case FactoryUICommand.AchieveShowMode.CLEAR:
            this.ui.achieveState.sortButton.label.text = StringTable.instance.GetString("achieveBtn_clear");
            break;
         case FactoryUICommand.AchieveShowMode.UNCLEAR:
            this.ui.achieveState.sortButton.label.text = StringTable.instance.GetString("achieveBtn_unclear");
            break;
      }
   }

   /// <summary>
   /// Server callback for a newly completed achievement. It marks the first row with that index,
   /// then reapplies the filter so the next entry of a set appears at once.
   /// </summary>
   public void AchieveComplete(int type)
   {
      foreach (FactoryUICommand.AchieveInfo current in this.achieveInfos)
      {
         if (current.data.index == type)
         {
            current.isComplete = true;
            current.uiListItem.AchieveComplete();
            break;
         }
      }
      this.UpdatePlayerAchieveList();
   }

   /// <summary>
   /// Cycles TOTAL, CLEAR, UNCLEAR and back to TOTAL; MAX also falls through to TOTAL.
   /// </summary>
   public void OnClickChangeAchieveShowState()
   {
      switch (this.showMode)
      {
         case FactoryUICommand.AchieveShowMode.TOTAL:
            this.showMode = FactoryUICommand.AchieveShowMode.CLEAR;
            break;
         case FactoryUICommand.AchieveShowMode.CLEAR:
            this.showMode = FactoryUICommand.AchieveShowMode.UNCLEAR;
            break;
         default:
            this.showMode = FactoryUICommand.AchieveShowMode.TOTAL;
            break;
      }
      this.UpdatePlayerAchieveInfo();
      this.UpdatePlayerAchieveList();
      // Moves the scroll spring target back to y 185 so the new filter starts from the same scroll
      // spot.
      this.ui.achieveState.list.spring.target.y = 185f;
      this.ui.achieveState.list.Reposition();
   }

   private void Awake_CardState()
   {
      this.CreatePlayerCard();
   }
   private void Start_CardState()
   {
      this.UpdatePlayerCardInfo();
      this.UpdatePlayerCardList();
   }

   /// <summary>
   /// Restores the highlight on the selected card when the crew menu reopens, since the list items
   /// keep their objects between visits.
   /// </summary>
   private void InitCardListInterface()
   {
      if (this.selectedCardIndex != -1)
      {
         FactoryUICommand.CardInfo cardInfo = this.cardInfos[this.selectedCardIndex];
         cardInfo.uiListItem.Selected();
      }
   }

   /// <summary>
   /// Builds one list item per card held by serverData, so cardInfos starts in the same order as
   /// serverData.cards.
   /// </summary>
   private void CreatePlayerCard()
   {
      int index = 0;
      foreach (Defined.CardInfo current in this.serverData.cards)
      {
         this.CreatePlayerCardListItem(current, index);
         index++;
      }
      this.ui.cardState.list.Reposition();
   }

   /// <summary>
   /// Creates a card list item and appends its entry. A card whose guid is any owned tank's crewID
   /// starts hidden. The index argument becomes the item name, so it has to equal the entry's
   /// position; CompleteCardEffect passes cardInfos.Count for that reason.
   /// </summary>
   private FactoryUICommand.CardInfo CreatePlayerCardListItem(Defined.CardInfo cardInfo, int index)
   {
      FactoryUICommand.CardInfo card = new FactoryUICommand.CardInfo();
      bool isShowList = true;
      UIInterfaceFactoryCardListItem listItem = UnityEngine.Object.Instantiate(this.ui.cardState.list.sample) as UIInterfaceFactoryCardListItem;
      foreach (Defined.TankInfo current in this.serverData.tanks)
      {
         if (cardInfo.guid == current.crewID)
         {
            isShowList = false;
            break;
         }
      }
      card.isShowList = isShowList;
      NGUITools.SetActive(listItem.gameObject, isShowList);
      // "D2" formats 7 as "07"; SelectCardItem reads it back with int.Parse. The 99-card limit
      // keeps names at two digits.
      listItem.gameObject.name = index.ToString("D2");
      listItem.item.name = index.ToString("D2");
      listItem.transform.parent = this.ui.cardState.list.grid.transform;
      listItem.transform.localPosition = Vector3.zero;
      listItem.transform.localRotation = Quaternion.identity;
      listItem.transform.localScale = Vector3.one;
      CardTable.Item item = CardTable.instance.GetItem(cardInfo.type);
      listItem.bg.spriteName = Shared.GetMiniCardBackground((Defined.CardBgType)cardInfo.bg);
      listItem.cardName.text = StringTable.instance.GetString(item.type);
      listItem.frame.spriteName = Shared.GetMiniCardFrame(cardInfo.rank);
      listItem.SetSprite(listItem.frame.spriteName);
      listItem.character.spriteName = Shared.GetMiniCardCharacter(item.type, cardInfo.rank, item.sex);
      listItem.character.MakePixelPerfect();
      listItem.flag.spriteName = NationTable.instance.GetItem(item.nation).image;
      card.info = cardInfo;
      card.data = item;
      card.uiListItem = listItem;
      this.cardInfos.Add(card);
      return card;
   }

   /// <summary>
   /// With a crew on the selected owned tank, shows that crew's card through OnClickBoardingCrew;
   /// otherwise shows the buy buttons. It needs selectedTankIndex to be valid.
   /// </summary>
   private void ShowTankCrewCard()
   {
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      if (playerInfo.info != null && playerInfo.info.crewID != Guid.Empty)
      {
         this.OnClickBoardingCrew();
      }
      else
      {
         this.isShowCardInfo = false;
         if (NGUITools.GetActive(this.ui.cardState.cardWidget.gameObject))
         {
            NGUITools.SetActive(this.ui.cardState.cardWidget.gameObject, false);
         }
         UIWidget[] buyCards = this.ui.cardState.buyCards;
         foreach (UIWidget current in buyCards)
         {
            NGUITools.SetActive(current.gameObject, true);
         }
      }
      this.UpdateCardCommandButton();
   }

   /// <summary>
   /// Switches between the big card and the buy buttons according to isShowCardInfo. Showing the
   /// card needs selectedCardIndex to point at an existing entry.
   /// </summary>
   private void UpdatePlayerCardInfo()
   {
      if (this.isShowCardInfo)
      {
         if (!NGUITools.GetActive(this.ui.cardState.cardWidget.gameObject))
         {
            NGUITools.SetActive(this.ui.cardState.cardWidget.gameObject, true);
         }
         UIWidget[] buyCards = this.ui.cardState.buyCards;
         foreach (UIWidget current in buyCards)
         {
            NGUITools.SetActive(current.gameObject, false);
         }
         FactoryUICommand.CardInfo cardInfo = this.cardInfos[this.selectedCardIndex];
         this.InputCardData2Panel(cardInfo);
      }
      else
      {
         if (NGUITools.GetActive(this.ui.cardState.cardWidget.gameObject))
         {
            NGUITools.SetActive(this.ui.cardState.cardWidget.gameObject, false);
         }
         UIWidget[] buyCards = this.ui.cardState.buyCards;
         foreach (UIWidget current in buyCards)
         {
            NGUITools.SetActive(current.gameObject, true);
         }
      }
      this.UpdateCardCommandButton();
   }

   /// <summary>
   /// Moves the highlight from the previous card to the selected one and reapplies each card's
   /// visibility. Boarded cards lose the highlight. The count label is refreshed even with nothing
   /// selected.
   /// </summary>
   private void UpdatePlayerCardList()
   {
      if (this.selectedCardIndex != -1)
      {
         if (this.prevSelectedCardIndex != -1)
         {
            FactoryUICommand.CardInfo prevCard = this.cardInfos[this.prevSelectedCardIndex];
            prevCard.uiListItem.Unselected();
         }
         FactoryUICommand.CardInfo selectedCard = this.cardInfos[this.selectedCardIndex];
         selectedCard.uiListItem.Selected();
         foreach (FactoryUICommand.CardInfo current in this.cardInfos)
         {
            NGUITools.SetActive(current.uiListItem.gameObject, current.isShowList);
            if (!current.isShowList)
            {
               current.uiListItem.Unselected();
            }
         }
         this.ui.cardState.list.Reposition();
      }
      this.ui.cardState.cardCount.text = this.cardInfos.Count + " / " + LIMIT_COUNT_CARD;
   }

   /// <summary>
   /// Sets up the crew command block and its tutorial hints. The mode is forced to INACTIVE when
   /// the selected tank is not owned or no card is shown. ALIGHT and BOARD show the block, and the
   /// hint for the board button follows it.
   /// </summary>
   private void UpdateCardCommandButton()
   {
      if (this.selectedTankIndex >= 0)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         if (playerInfo.info == null || !this.isShowCardInfo)
         {
            this.leftBtnState = FactoryUICommand.CardStateCommandLeftButtonState.INACTIVE;
         }
      }
      GameObject boardTutorial = this.tutorial.crew.transform.Find("board").gameObject;
      GameObject crewTutorial = this.tutorial.crew.transform.Find("crew").gameObject;
      switch (this.leftBtnState)
      {
         case FactoryUICommand.CardStateCommandLeftButtonState.INACTIVE:
            NGUITools.SetActive(this.ui.cardState.command.gameObject, false);
            if (NGUITools.GetActive(boardTutorial))
            {
               NGUITools.SetActive(boardTutorial, false);
            }
            break;
         case FactoryUICommand.CardStateCommandLeftButtonState.ALIGHT:
         case FactoryUICommand.CardStateCommandLeftButtonState.BOARD:
            if (!NGUITools.GetActive(this.ui.cardState.command.gameObject))
            {
               NGUITools.SetActive(this.ui.cardState.command.gameObject, true);
            }
            if (!NGUITools.GetActive(boardTutorial))
            {
               NGUITools.SetActive(boardTutorial, true);
            }
            NGUITools.SetActive(this.ui.cardState.command.right.gameObject, this.leftBtnState == FactoryUICommand.CardStateCommandLeftButtonState.BOARD);
            // The caption's string key is the lowercase enum name, "alight" or "board", so
            // renaming those members changes the keys looked up.
            this.ui.cardState.command.left.label.text = StringTable.instance.GetString(this.leftBtnState.ToString().ToLower());
            break;
      }
      if (this.selectedCardIndex != -1)
      {
         if (!NGUITools.GetActive(crewTutorial))
         {
            NGUITools.SetActive(crewTutorial, true);
         }
         // Overrides the line above: when a card is selected, the right button is visible exactly
         // when that card is not boarded.
         NGUITools.SetActive(this.ui.cardState.command.right.gameObject, this.cardInfos[this.selectedCardIndex].isShowList);
      }
      else if (NGUITools.GetActive(crewTutorial))
      {
         NGUITools.SetActive(crewTutorial, false);
      }
   }

   /// <summary>
   /// Fills the big card from a card entry. A card of rank r shows attribute rows 0 to r and hides
   /// the rest; rank 2 shows rows 0, 1 and 2. Its enchants list must therefore hold at least rank +
   /// 1 entries.
   /// </summary>
   private void InputCardData2Panel(FactoryUICommand.CardInfo cardInfo)
   {
      this.ui.cardState.cardBg.spriteName = Shared.GetCardBackground((Defined.CardBgType)cardInfo.info.bg);
      this.ui.cardState.cardFlag.spriteName = NationTable.instance.GetItem(cardInfo.data.nation).image;
      this.ui.cardState.cardFrame.spriteName = Shared.GetCardFrame(cardInfo.info.rank);
      this.ui.cardState.cardCharacter.atlas = Shared.GetCardAtlas(cardInfo.data.type);
      this.ui.cardState.cardCharacter.spriteName = Shared.GetCardCharacter(cardInfo.data.type, cardInfo.info.rank, cardInfo.data.sex);
      this.ui.cardState.cardCharacter.MakePixelPerfect();
      this.ui.cardState.cardName.text = StringTable.instance.GetString(cardInfo.data.type);
      for (int i = 0; i < this.ui.cardState.cardAttrs.Length; i++)
      {
         NGUITools.SetActive(this.ui.cardState.cardAttrs[i].value.gameObject, i < cardInfo.info.rank + 1);
         NGUITools.SetActive(this.ui.cardState.cardAttrs[i].desc.gameObject, i < cardInfo.info.rank + 1);
         if (i < cardInfo.info.rank + 1)
         {
            this.ui.cardState.cardAttrs[i].desc.text = StringTable.instance.GetString(StatusTable.instance.GetItem(cardInfo.info.enchants[i].type).type);
            this.ui.cardState.cardAttrs[i].value.text = cardInfo.info.enchants[i].value.ToString();
         }
      }
      this.ui.cardState.cardCount.text = this.cardInfos.Count + " / " + LIMIT_COUNT_CARD;
   }

   /// <summary>
   /// Starts the draw effect for a card the server created. It hides the card panel, spawns the
   /// animation for the currency used and keeps the card until CompleteCardEffect adds it.
   /// </summary>
   public void CreateCardEffect(Defined.CardInfo info)
   {
      NGUITools.SetActive(this.ui.cardState.cardWidget.gameObject, false);
      GameObject original;
      if (this.cardBuyType == FactoryUICommand.CardBuyType.GOLD)
      {
         original = Shared.cardDrawAnimationByGold;
      }
      else
      {
         original = Shared.cardDrawAnimationByGem;
      }
      GameObject effect = UnityEngine.Object.Instantiate(original) as GameObject;
      effect.transform.position = this.ui.cardState.cardAnimDummy.position;
      this.cDrawCard = info;
      NGUITools.PlaySound(Shared.cardCreateSound);
   }

   /// <summary>
   /// Finishes a draw. It appends the new card to the list, selects it as the last index and shows
   /// the board button. It releases the input lock and raises the local crew count so crew-count
   /// achievements track without a server refresh.
   /// </summary>
   public void CompleteCardEffect()
   {
      FactoryUICommand.CardInfo cardInfo = this.CreatePlayerCardListItem(this.cDrawCard, this.cardInfos.Count);
      NGUITools.SetActive(this.ui.cardState.cardWidget.gameObject, true);
      this.InputCardData2Panel(cardInfo);
      this.isAnimationPlay = false;
      this.leftBtnState = FactoryUICommand.CardStateCommandLeftButtonState.BOARD;
      if (this.selectedCardIndex != -1)
      {
         this.cardInfos[this.selectedCardIndex].uiListItem.Unselected();
      }
      cardInfo.uiListItem.Selected();
      this.selectedCardIndex = this.cardInfos.Count - 1;
      this.UpdateCardCommandButton();
      this.ui.cardState.list.Reposition();
      this.serverData.achieveData.crewCnt++;
   }

   public void ShowBuyCardButtons()
   {
      this.isShowCardInfo = false;
      this.UpdatePlayerCardInfo();
   }

   /// <summary>
   /// Checks the card limit and a 1000-gold minimum before asking for confirmation. On confirmation
   /// it locks input, sends the draw request and hides the buy buttons; the result arrives through
   /// CreateCardEffect.
   /// </summary>
   public void BuyCardByGold()
   {
      int count = this.serverData.cards.Count;
      if (count >= LIMIT_COUNT_CARD)
      {
         string message = StringTable.instance.GetString("cardLimit");
         CharacterMessageBox.instance.Active(message);
      }
      else if (ServerData.instance.gold < 1000)
      {
         if (!CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("notEnough"));
         }
      }
      else if (!this.isAnimationPlay && !AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active(StringTable.instance.GetString("cardBuyString"), delegate {
            this.isAnimationPlay = true;
            // The argument 1 matches CardBuyType.GOLD's value; the gem path sends 2.
            this.server.RequestCreateCard(1);
            this.cardBuyType = FactoryUICommand.CardBuyType.GOLD;
            this.isShowCardInfo = true;
            UIWidget[] buyCards = this.ui.cardState.buyCards;
            for (int i = 0; i < buyCards.Length; i++)
            {
               NGUITools.SetActive(buyCards[i].gameObject, false);
            }
            AlertYesNo.instance.Inactive();
         });
      }
   }

   /// <summary>
   /// Same flow as BuyCardByGold, but needs 30 gems and sends buy type 2.
   /// </summary>
   public void BuyCardByGem()
   {
      int count = this.serverData.cards.Count;
      if (count >= LIMIT_COUNT_CARD)
      {
         string message = StringTable.instance.GetString("cardLimit");
         CharacterMessageBox.instance.Active(message);
      }
      else if (ServerData.instance.cash < 30)
      {
         if (!CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("notEnough"));
         }
      }
      else if (!this.isAnimationPlay && !AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active(StringTable.instance.GetString("cardBuyString"), delegate {
            this.isAnimationPlay = true;
            this.server.RequestCreateCard(2);
            this.cardBuyType = FactoryUICommand.CardBuyType.GEM;
            this.isShowCardInfo = true;
            UIWidget[] buyCards = this.ui.cardState.buyCards;
            for (int i = 0; i < buyCards.Length; i++)
            {
               NGUITools.SetActive(buyCards[i].gameObject, false);
            }
            AlertYesNo.instance.Inactive();
         });
      }
   }

   /// <summary>
   /// Handler on a card list item. The parent's two-digit name is the cardInfos index. Clicking the
   /// selected card or clicking during an effect does nothing.
   /// </summary>
   public void SelectCardItem()
   {
      if (!this.isAnimationPlay)
      {
         int cardIndex = int.Parse(UIButton.current.transform.parent.name);
         if (this.selectedCardIndex != cardIndex)
         {
            UIWidget[] buyCards = this.ui.cardState.buyCards;
            for (int i = 0; i < buyCards.Length; i++)
            {
               NGUITools.SetActive(buyCards[i].gameObject, false);
            }
            this.isShowCardInfo = true;
            this.prevSelectedCardIndex = this.selectedCardIndex;
            this.selectedCardIndex = cardIndex;
            // A newly picked card starts in BOARD mode even if it is boarded;
            // UpdateCardCommandButton then hides the sell button for boarded cards.
            this.leftBtnState = FactoryUICommand.CardStateCommandLeftButtonState.BOARD;
            this.UpdatePlayerCardList();
            this.UpdatePlayerCardInfo();
         }
      }
   }

   /// <summary>
   /// Sends the crew change for the selected tank type: an empty guid removes the crew, a card guid
   /// boards that card. The reply comes back through ChangeTankCrew.
   /// </summary>
   public void OnClickCurrentCardCommand()
   {
      switch (this.leftBtnState)
      {
         case FactoryUICommand.CardStateCommandLeftButtonState.ALIGHT:
            this.server.RequestTankCrewChange(Guid.Empty, this.playerInfos[this.selectedTankIndex].info.type);
            break;
         case FactoryUICommand.CardStateCommandLeftButtonState.BOARD:
            this.server.RequestTankCrewChange(this.cardInfos[this.selectedCardIndex].info.guid, this.playerInfos[this.selectedTankIndex].info.type);
            break;
      }
   }

   /// <summary>
   /// Confirms, then asks the server to sell the selected card and locks input until the sale
   /// animation finishes.
   /// </summary>
   public void OnClickCurrentCardSell()
   {
      if (!this.isAnimationPlay && this.selectedCardIndex != -1 && !AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active(StringTable.instance.GetString("sellCardString"), delegate {
            this.server.RequestSellCard(this.cardInfos[this.selectedCardIndex].info.guid);
            this.isAnimationPlay = true;
            AlertYesNo.instance.Inactive();
         });
      }
   }

   /// <summary>
   /// Server reply to a crew change. It is ignored when the reply's tank type is not the selected
   /// tank, for example after switching tanks. The card that left the tank goes back into the list,
   /// the boarded card is hidden, and the tank's crewID is updated locally.
   /// </summary>
   public void ChangeTankCrew(Guid crewID, int tankType)
   {
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      if (playerInfo.info.type == tankType)
      {
         if (crewID == Guid.Empty)
         {
            Guid prevCrewID = playerInfo.info.crewID;
            // Needs the previous crew card to be in cardInfos; GetCardInfo returns null otherwise
            // and the next line throws.
            FactoryUICommand.CardInfo cardInfo = this.GetCardInfo(prevCrewID);
            cardInfo.isShowList = true;
            this.InputCardData2Panel(cardInfo);
            this.leftBtnState = FactoryUICommand.CardStateCommandLeftButtonState.BOARD;
         }
         else
         {
            if (playerInfo.info.crewID != Guid.Empty)
            {
               this.GetCardInfo(playerInfo.info.crewID).isShowList = true;
            }
            FactoryUICommand.CardInfo cardInfo = this.GetCardInfo(crewID);
            cardInfo.isShowList = false;
            this.InputCardData2Panel(cardInfo);
            this.leftBtnState = FactoryUICommand.CardStateCommandLeftButtonState.ALIGHT;
         }
         playerInfo.info.crewID = crewID;
         this.UpdatePlayerCardList();
         this.ui.cardState.list.Reposition();
         this.UpdateCrewSlot();
         this.UpdateCardCommandButton();
      }
   }

   /// <summary>
   /// Server confirmation of a sale. It plays the sale animation and removes the card locally and
   /// from serverData. The selection moves one card back: selected 3 of 5 becomes 2, selected 0
   /// stays 0 if cards remain, and becomes -1 when none are left.
   /// </summary>
   public void UpdateSellCard()
   {
      this.ui.cardState.cardSellAnim.Play();
      FactoryUICommand.CardInfo cardInfo = this.cardInfos[this.selectedCardIndex];
      cardInfo.uiListItem.Dead();
      this.cardInfos.RemoveAt(this.selectedCardIndex);
      this.serverData.RemoveCardInfo(cardInfo.info.guid);
      // Only flags the grid for repositioning; the remaining items keep their old names until
      // CompleteCardSellAnimation renames them.
      this.ui.cardState.list.grid.repositionNow = true;
      this.selectedCardIndex--;
      if (this.selectedCardIndex < 0)
      {
         if (this.cardInfos.Count == 0)
         {
            this.selectedCardIndex = -1;
         }
         else
         {
            this.selectedCardIndex = 0;
         }
      }
      this.prevSelectedCardIndex = -1;
   }

   /// <summary>
   /// Renames the grid children 00, 01 and so on, so SelectCardItem keeps parsing correct indexes.
   /// This relies on child order matching cardInfos and on the sold item being out of the grid. It
   /// then redraws the selection, or shows the buy buttons when no cards remain.
   /// </summary>
   public void CompleteCardSellAnimation()
   {
      if (this.ui.cardState.list.grid.transform.childCount > 0)
      {
         for (int i = 0; i < this.ui.cardState.list.grid.transform.childCount; i++)
         {
            this.ui.cardState.list.grid.transform.GetChild(i).name = i.ToString("D2");
         }
      }
      if (this.cardInfos.Count > 0)
      {
         this.InputCardData2Panel(this.cardInfos[this.selectedCardIndex]);
         this.UpdatePlayerCardList();
         // The restored selection may be a boarded card, so the mode follows whether that card is
         // in the list.
         this.leftBtnState = (this.cardInfos[this.selectedCardIndex].isShowList ? FactoryUICommand.CardStateCommandLeftButtonState.BOARD : FactoryUICommand.CardStateCommandLeftButtonState.ALIGHT);
         this.UpdateCardCommandButton();
      }
      else
      {
         this.isShowCardInfo = false;
         this.UpdatePlayerCardInfo();
      }
      this.isAnimationPlay = false;
   }

   /// <summary>
   /// Shows the crew of the selected tank with the alight button. It only runs in the crew menu
   /// with a valid tank index; a tank without crew leaves the panel as it is.
   /// </summary>
   public void OnClickBoardingCrew()
   {
      if (this.ui.main.menuType != FactoryMenuType.F_MENU_CREW)
      {
         return;
      }
      if (this.selectedTankIndex < 0 || this.selectedTankIndex >= this.playerInfos.Count)
      {
         return;
      }
      Defined.TankInfo info = this.playerInfos[this.selectedTankIndex].info;
      if (info.crewID != Guid.Empty)
      {
         this.isShowCardInfo = true;
         this.selectedCardIndex = this.GetCardInfoIndex(info.crewID);
         FactoryUICommand.CardInfo cardInfo = this.GetCardInfo(info.crewID);
         this.leftBtnState = FactoryUICommand.CardStateCommandLeftButtonState.ALIGHT;
         this.InputCardData2Panel(cardInfo);
         this.UpdateCardCommandButton();
         this.UpdatePlayerCardInfo();
      }
   }

   /// <summary>
   /// A positive dailyRewardDate from the server means a reward to show. It is shown once, then set
   /// to -1 so later frames skip it.
   /// </summary>
   private void Update_DailyReward()
   {
      if (this.server.IsComplete() && this.server.dailyRewardDate > 0)
      {
         this.UpdateDailyReward();
         this.server.dailyRewardDate = -1;
      }
      if (this.isShowPremiumService)
      {
         // Premium popup auto-close, counted down with the smoothed frame time from the 3 seconds
         // set in UpdatePremiumService.
         this.timeQuitPremiumService -= Time.smoothDeltaTime;
         if (this.timeQuitPremiumService < 0f)
         {
            this.isShowPremiumService = false;
            NGUITools.SetActive(this.ui.dailyReward.gameObject, false);
         }
      }
   }

   /// <summary>
   /// Fills the daily reward calendar. Each table row writes the cell at date - 1, so
   /// ui.dailyReward.items needs a cell for the highest date. Past days get star2; today gets the
   /// star, a tween and the frame's "_select" sprite.
   /// </summary>
   private void UpdateDailyReward()
   {
      if (!NGUITools.GetActive(this.ui.dailyReward.gameObject))
      {
         NGUITools.SetActive(this.ui.dailyReward.gameObject, true);
      }
      foreach (DailyRewardTable.Item current in DailyRewardTable.instance.items)
      {
         UIInterfaceFactoryDailyRewardItem rewardItem = this.ui.dailyReward.items[current.date - 1];
         NGUITools.SetActive(rewardItem.star2.gameObject, current.date < this.server.dailyRewardDate);
         if (current.date == this.server.dailyRewardDate)
         {
            NGUITools.SetActive(rewardItem.star.gameObject, true);
            Shared.UITween(rewardItem.gameObject);
            rewardItem.frame.spriteName += "_select";
         }
         else
         {
            NGUITools.SetActive(rewardItem.star.gameObject, false);
         }
         switch (current.type)
         {
            case Defined.DailyReward.DR_OIL:
               rewardItem.rewardSprite.spriteName = "coin_oil";
               rewardItem.rewardName.text = StringTable.instance.GetString("oil");
               break;
            case Defined.DailyReward.DR_GOLD:
               rewardItem.rewardSprite.spriteName = "coin_gp";
               rewardItem.rewardName.text = StringTable.instance.GetString("gold");
               break;
            case Defined.DailyReward.DR_COPPER:
               rewardItem.rewardSprite.spriteName = "coin_copper";
               rewardItem.rewardName.text = StringTable.instance.GetString("copper");
               break;
            case Defined.DailyReward.DR_IRON:
               rewardItem.rewardSprite.spriteName = "coin_iron";
               rewardItem.rewardName.text = StringTable.instance.GetString("iron");
               break;
            case Defined.DailyReward.DR_GEM:
               rewardItem.rewardSprite.spriteName = "coin_gem";
               rewardItem.rewardName.text = StringTable.instance.GetString("gem");
               break;
            case Defined.DailyReward.DR_ALUMINIUM:
               rewardItem.rewardSprite.spriteName = "coin_alumin";
               rewardItem.rewardName.text = StringTable.instance.GetString("aluminium");
               break;
            case Defined.DailyReward.DR_TITANIUM:
               rewardItem.rewardSprite.spriteName = "coin_titan";
               rewardItem.rewardName.text = StringTable.instance.GetString("titanium");
               break;
         }
         rewardItem.rewardCount.text = "x" + current.value;
         rewardItem.date.text = current.date.ToString();
      }
      NGUITools.PlaySound(Shared.dailyRewardSound, SaveData.instance.info.option.soundVolume);
   }

   /// <summary>
   /// Closing the calendar either turns the popup into the premium stamp view, when a premium
   /// reward is pending, or hides it.
   /// </summary>
   public void QuitDailyReward()
   {
      if (this.serverData.isShowPremiumService)
      {
         this.UpdatePremiumService(this.serverData.premiumServiceInfo);
      }
      else
      {
         NGUITools.SetActive(this.ui.dailyReward.gameObject, false);
      }
   }

   /// <summary>
   /// Turns the reward popup into the premium stamp card and starts its 3-second auto-close. It
   /// shows 30 - date % 30 stamps: date 12 gives 18, date 30 or 0 gives 30. Stamp i is filled when
   /// info.days contains i + 1, and the last visible stamp gets a tween.
   /// </summary>
   public void UpdatePremiumService(Defined.PremiumServiceInfo info)
   {
      this.isShowPremiumService = true;
      this.timeQuitPremiumService = 3f;
      if (!NGUITools.GetActive(this.ui.dailyReward.gameObject))
      {
         NGUITools.SetActive(this.ui.dailyReward.gameObject, true);
      }
      NGUITools.SetActive(this.ui.dailyReward.widget.gameObject, false);
      NGUITools.SetActive(this.ui.dailyReward.pService.widget.gameObject, true);
      int stampCount = 30 - info.date % 30;
      for (int i = 0; i < this.ui.dailyReward.pService.items.Count; i++)
      {
         bool active = i < stampCount;
         UISprite stamp = this.ui.dailyReward.pService.items[i];
         NGUITools.SetActive(stamp.gameObject, active);
         if (active)
         {
            active = false;
            for (int j = 0; j < info.days.Count; j++)
            {
               if (info.days[j] == i + 1)
               {
                  active = true;
                  break;
               }
            }
            stamp.spriteName = ((!active) ? "in_stampgem2" : "in_stampgem");
            if (i == stampCount - 1)
            {
               Shared.UITween(stamp.gameObject);
            }
         }
      }
      this.ui.dailyReward.pService.date.text = string.Format(StringTable.instance.GetString("premiumserviceDate"), info.date);
   }

   private void Awake_GameOption()
   {
      // Applies the saved volume to the sound components that exist so far.
      this.ApplyGameOption();
   }

   /// <summary>
   /// Copies the saved options into the option widgets. graphicType 1, 2 and 3 select low, mid and
   /// high; any other value leaves the toggles untouched. padType 1/2 and camType 1/2 select the
   /// popup entries that OptionPadState and OptionCamState map back.
   /// </summary>
   private void InitGameOptionState()
   {
      Defined.LocalGameOption option = SaveData.instance.info.option;
      this.ui.option.music.on.value = option.isPlayMusic;
      this.ui.option.music.off.value = !option.isPlayMusic;
      this.ui.option.sound.slider.value = option.soundVolume;
      int graphicType = option.graphicType;
      if (graphicType != 1)
      {
         if (graphicType != 2)
         {
            if (graphicType == 3)
            {
               this.ui.option.graphic.high.value = true;
               this.ui.option.graphic.low.value = (this.ui.option.graphic.mid.value = false);
            }
         }
         else
         {
            this.ui.option.graphic.mid.value = true;
            this.ui.option.graphic.low.value = (this.ui.option.graphic.high.value = false);
         }
      }
      else
      {
         this.ui.option.graphic.low.value = true;
         this.ui.option.graphic.high.value = (this.ui.option.graphic.mid.value = false);
      }
      this.ui.option.alram.on.value = option.isUseAlarm;
      this.ui.option.alram.off.value = !option.isUseAlarm;
      this.ui.option.vibrate.on.value = option.isUseVibrate;
      this.ui.option.vibrate.off.value = !option.isUseVibrate;
      switch (option.padType)
      {
         case 1:
            this.ui.option.pad.list.value = "Button";
            break;
         case 2:
            this.ui.option.pad.list.value = "Joystick";
            break;
      }
      switch (option.camType)
      {
         case 1:
            this.ui.option.cam.list.value = "Back";
            break;
         case 2:
            this.ui.option.cam.list.value = "Top";
            break;
      }
      this.isInit = true;
      // The language labels must be exactly the strings OptionLanguageSelect compares against; an
      // unrecognised saved type shows "English".
      switch (SaveData.instance.info.langType)
      {
         case Defined.LanguageType.KOREAN:
            this.ui.option.lang.list.value = "한국어";
            break;
         case Defined.LanguageType.TAIPEI:
            this.ui.option.lang.list.value = "中文(繁体)";
            break;
         case Defined.LanguageType.JAPANESE:
            this.ui.option.lang.list.value = "日本語";
            break;
         case Defined.LanguageType.CHINESE:
            this.ui.option.lang.list.value = "中文(简体)";
            break;
         default:
            this.ui.option.lang.list.value = "English";
            break;
      }
   }

   /// <summary>
   /// Sets the volume on every UIPlaySound under this object: 0 when music is off, otherwise the
   /// saved sound volume. Components created after the call keep their own volume until the next
   /// call.
   /// </summary>
   private void ApplyGameOption()
   {
      float volume = (!SaveData.instance.info.option.isPlayMusic) ? 0f : SaveData.instance.info.option.soundVolume;
      UIPlaySound[] playSounds = base.transform.GetComponentsInChildren<UIPlaySound>();
      for (int i = 0; i < playSounds.Length; i++)
      {
         playSounds[i].volume = volume;
      }
   }

   /// <summary>
   /// Ignored while an effect plays. It closes the other panels, syncs the widgets and remembers
   /// the current language so CloseGameOption can spot a change.
   /// </summary>
   public void OpenGameOption()
   {
      if (this.isAnimationPlay) {
         return;
      }
      this.CloseAlredyOpenWindow();
      this.CloseAlreadyOpenTutorial();
      this.InitGameOptionState();
      NGUITools.SetActive(this.ui.option.gameObject, true);
      this.ui.option.logOut.loginID.text = SaveData.instance.info.id;
      this.langType = SaveData.instance.info.langType;
   }

   /// <summary>
   /// Saves the options, reapplies the volume and reopens the current menu. A changed language sets
   /// isRestart, which Update turns into a restart prompt.
   /// </summary>
   public void CloseGameOption()
   {
      SaveData.instance.Save();
      this.ApplyGameOption();
      NGUITools.SetActive(this.ui.option.gameObject, false);
      this.UpdateMenu();
      if (this.langType != SaveData.instance.info.langType)
      {
         this.isRestart = true;
      }
   }

   /// <summary>
   /// Toggle callbacks fire on both check and uncheck, so this acts only when the toggle becomes
   /// checked.
   /// </summary>
   public void OptionMusicStateOn()
   {
      if (UIToggle.current == null || !UIToggle.current.value)
      {
         return;
      }
      SaveData.instance.info.option.isPlayMusic = true;
      BgmManager.instance.PlayFactoryBgm();
      Debug.Log("Music State on");
   }

   public void OptionMusicStateOff()
   {
      if (UIToggle.current == null || !UIToggle.current.value)
      {
         return;
      }
      SaveData.instance.info.option.isPlayMusic = false;
      BgmManager.instance.audio.Stop();
      Debug.Log("Music State off");
   }

   /// <summary>
   /// Slider callback. Each call adds the frame's deltaTime, and the volume is applied only once
   /// the total reaches 0.1 and then resets. Values of 0.1 or less snap to 0. Each applied change
   /// plays the tank fire sound as a sample and saves the volume.
   /// </summary>
   public void OptionSoundState()
   {
      this.reactionTime += Time.deltaTime;
      if (this.reactionTime < 0.1f || UIProgressBar.current == null)
      {
         return;
      }
      float volume = UIProgressBar.current.value;
      if (volume <= 0.1f)
      {
         volume = 0f;
      }
      NGUITools.soundVolume = volume;
      NGUITools.PlaySound(Shared.tankFireSoundS);
      SaveData.instance.info.option.soundVolume = volume;
      this.reactionTime = 0f;
      Debug.Log("Sound Slider:" + volume);
   }

   public void OptionGraphicState()
   {
      if (!UIToggle.current.value)
      {
         return;
      }
      // Remove(0, 7) drops the first seven characters of the toggle's GameObject name, so the rest
      // must read Low, Mid or High; a name of fewer than seven characters throws.
      string graphicName = UIToggle.current.transform.name.Remove(0, 7);
      if (graphicName != null)
      {
         if (!(graphicName == "Low"))
         {
            if (!(graphicName == "Mid"))
            {
               if (graphicName == "High")
               {
                  SaveData.instance.info.option.graphicType = 3;
               }
            }
            else
            {
               SaveData.instance.info.option.graphicType = 2;
            }
         }
         else
         {
            SaveData.instance.info.option.graphicType = 1;
         }
      }
   }

   /// <summary>
   /// Maps the pad popup value back to padType 1 or 2; other values leave the setting unchanged.
   /// </summary>
   public void OptionPadState()
   {
      string padName = UIPopupList.current.value;
      if (padName != null)
      {
         if (!(padName == "Button"))
         {
            if (padName == "Joystick")
            {
               SaveData.instance.info.option.padType = 2;
            }
         }
         else
         {
            SaveData.instance.info.option.padType = 1;
         }
      }
   }

   /// <summary>
   /// Maps the camera popup value back to camType 1 or 2; other values leave the setting unchanged.
   /// </summary>
   public void OptionCamState()
   {
      string camName = UIPopupList.current.value;
      if (camName != null)
      {
         if (!(camName == "Back"))
         {
            if (camName == "Top")
            {
               SaveData.instance.info.option.camType = 2;
            }
         }
         else
         {
            SaveData.instance.info.option.camType = 1;
         }
      }
   }

   public void OptionAlarmState()
   {
      SaveData.instance.info.option.isUseAlarm = UIToggle.current.value;
   }

   public void OptionVibrateState()
   {
      SaveData.instance.info.option.isUseVibrate = UIToggle.current.value;
   }

   /// <summary>
   /// Maps the selected language label back to a LanguageType. Any label not listed becomes
   /// ENGLISH.
   /// </summary>
   public void OptionLanguageSelect()
   {
      string language = UIPopupList.current.value;
      if (language != null)
      {
         if (!(language == "한국어"))
         {
            if (!(language == "中文(繁体)"))
            {
               if (!(language == "日本語"))
               {
                  if (!(language == "中文(简体)"))
                  {
                     SaveData.instance.info.langType = Defined.LanguageType.ENGLISH;
                  }
                  else
                  {
                     SaveData.instance.info.langType = Defined.LanguageType.CHINESE;
                  }
               }
               else
               {
                  SaveData.instance.info.langType = Defined.LanguageType.JAPANESE;
               }
            }
            else
            {
               SaveData.instance.info.langType = Defined.LanguageType.TAIPEI;
            }
         }
         else
         {
            SaveData.instance.info.langType = Defined.LanguageType.KOREAN;
         }
      }
   }

   private void Awake_LabState()
   {
      // Creates one lab row per part; UpdatePlayerLabList later decides which rows the selected
      // tank shows.
      this.CreateLabList();
   }

   private void Start_LabState()
   {
   }

   /// <summary>
   /// Rechecks once per 60 seconds of game time whether the local clock is in hour 0, 6, 12 or 18.
   /// The check uses whole hours, so 12:59 counts and 13:00 does not.
   /// </summary>
   private void Update_LabState()
   {
      if (Time.time >= this.nextGemUpgreadeUpdate)
      {
         this.nextGemUpgreadeUpdate = Time.time + 60f;
         this.isValidGemUpgrade = (DateTime.Now.Hour == 12 || DateTime.Now.Hour == 18 || DateTime.Now.Hour == 6 || DateTime.Now.Hour == 0);
      }
   }

   /// <summary>
   /// Creates one lab row per ReinforcePartTable item. The GameObject name is its two-digit
   /// position (the partInfos index) and the inner item's name is the part index, which
   /// UpdatePlayerLabList compares as text.
   /// </summary>
   private void CreateLabList()
   {
      int listIndex = 0;
      foreach (ReinforcePartTable.Item current in ReinforcePartTable.instance.items)
      {
         UIInterfaceFactoryLabListItem listItem = UnityEngine.Object.Instantiate(this.ui.labState.list.sample) as UIInterfaceFactoryLabListItem;
         NGUITools.SetActive(listItem.gameObject, true);
         listItem.gameObject.name = listIndex.ToString("D2");
         listItem.item.name = current.index.ToString();
         listItem.transform.parent = this.ui.labState.list.grid.transform;
         listItem.transform.localPosition = Vector3.zero;
         listItem.transform.localRotation = Quaternion.identity;
         listItem.transform.localScale = Vector3.one;
         FactoryUICommand.PartInfo partInfo = new FactoryUICommand.PartInfo();
         partInfo.data = current;
         partInfo.uiListItem = listItem;
         this.partInfos.Add(partInfo);
         listIndex++;
      }
      this.ui.labState.list.Reposition();
   }

   /// <summary>
   /// Shows only the parts the selected tank has reinforce records for, with level text capped at
   /// "MAX" from 10. With no current selection, the first visible part becomes selected. It needs
   /// the selected tank to be owned, which SelectMenuLab checks.
   /// </summary>
   private void UpdatePlayerLabList()
   {
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      foreach (FactoryUICommand.PartInfo current in this.partInfos)
      {
         bool hasPart = false;
         Defined.TankReinforce tankReinforce = null;
         foreach (Defined.TankReinforce reinforce in playerInfo.info.reinforces)
         {
            if (current.uiListItem.item.name == reinforce.index.ToString())
            {
               hasPart = true;
               tankReinforce = reinforce;
               break;
            }
         }
         NGUITools.SetActive(current.uiListItem.gameObject, hasPart);
         if (hasPart)
         {
            current.uiListItem.name.text = StringTable.instance.GetString(string.Concat(ReinforcePartTable.instance.GetItem(tankReinforce.index).type));
            current.uiListItem.partImage.spriteName = ReinforcePartTable.instance.GetItem(tankReinforce.index).image;
            current.uiListItem.level.text = ((tankReinforce.level < 10) ? tankReinforce.level.ToString() : "MAX");
            if (this.selectedPartIndex == -1)
            {
               // The GameObject name holds the partInfos index, so parsing it gives a usable
               // selectedPartIndex.
               this.selectedPartIndex = int.Parse(current.uiListItem.gameObject.name);
               current.uiListItem.Selected();
            }
            else
            {
               current.uiListItem.Unselected();
            }
         }
      }
      this.ui.labState.list.Reposition();
   }

   /// <summary>
   /// Works out the selected tank's current stats and a preview with one more level on the selected
   /// part, then fills the lab panel. Current stats are the base status plus level - 1 copies of
   /// each part's bonus, plus crew card enchants. A part at level 3 adds two bonus steps and the
   /// preview shows a third.
   /// </summary>
   private void UpdatePlayerLabInfo()
   {
      if (this.selectedPartIndex != -1)
      {
         FactoryUICommand.PartInfo partInfo = this.partInfos[this.selectedPartIndex];
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         TankTable.Item item = TankTable.instance.GetItem(playerInfo.tankIndex);
         Defined.Status status = TankStatusTable.instance.GetItem(playerInfo.tankIndex).status.Copy();
         int partLevel = 0;
         if (tankInfo != null)
         {
            foreach (Defined.TankReinforce current in tankInfo.reinforces)
            {
               Defined.Status other = ReinforceTable.instance.GetStatus(playerInfo.tankIndex, ReinforcePartTable.instance.GetItem(current.index).type);
               // Level 1 adds nothing; each level above it adds one copy of the part's per-level
               // bonus.
               for (int i = 0; i < current.level - 1; i++)
               {
                  status += other;
               }
               if (current.index == partInfo.data.index)
               {
                  partLevel = current.level;
                  Debug.Log("addLevel: " + partLevel);
               }
            }
            if (tankInfo.crewID != Guid.Empty)
            {
               Defined.CardInfo cardInfo = this.serverData.cards.Find((Defined.CardInfo cCard) => cCard.guid == tankInfo.crewID);
               if (cardInfo != null)
               {
                  foreach (Defined.CardEnchant enchant in cardInfo.enchants)
                  {
                     switch (enchant.type)
                     {
                        // Enchant type codes map to stats as the cases show. Fire time goes down
                        // and is clamped to MinFireTime; unknown codes are ignored.
                        // UpdatePlayerTankInfo repeats this mapping, so the two must change
                        // together.
                        case 70001:
                           status.damage += (int)enchant.value;
                           break;
                        case 70002:
                           status.armour += (int)enchant.value;
                           break;
                        case 70003:
                           status.maxHP += (int)enchant.value;
                           break;
                        case 70004:
                           status.moveSpeed += enchant.value;
                           break;
                        case 70005:
                           status.rotateSpeed += enchant.value;
                           break;
                        case 70006:
                           status.turretSpeed += enchant.value;
                           break;
                        case 70007:
                           status.turretRange += enchant.value;
                           break;
                        case 70008:
                           status.elevationAngle += enchant.value;
                           break;
                        case 70009:
                           status.fireTime -= enchant.value;
                           status.fireTime = Mathf.Max(status.fireTime, GameOptionData.instance.MinFireTime);
                           break;
                     }
                  }
               }
            }
         }
         // Copy keeps the current values intact so the sliders can show current and preview side
         // by side.
         Defined.Status nextStatus = status.Copy();
         if (partLevel < 11)
         {
            nextStatus += ReinforceTable.instance.GetStatus(playerInfo.tankIndex, ReinforcePartTable.instance.GetItem(partInfo.data.index).type);
         }
         this.ui.labState.tankName.text = StringTable.instance.GetString(item.type);
         // When the status has a cartridge count it is added after the damage, for example
         // "120x3"; the count comes from the current status.
         this.ui.labState.damage.text = nextStatus.damage + ((status.cartridge == 0) ? string.Empty : ("x" + status.cartridge));
         this.ui.labState.armour.text = nextStatus.armour.ToString();
         this.ui.labState.maxhp.text = nextStatus.maxHP.ToString();
         this.ui.labState.mSpeed.text = nextStatus.moveSpeed.ToString();
         this.ui.labState.rSpeed.text = nextStatus.rotateSpeed.ToString();
         this.ui.labState.tSpeed.text = nextStatus.turretSpeed.ToString();
         this.ui.labState.tRange.text = nextStatus.turretRange.ToString();
         this.ui.labState.fireTime.text = nextStatus.fireTime.ToString();
         this.ui.labState.radar.text = nextStatus.radarDistance.ToString();
         this.ui.labState.radio.text = nextStatus.radioDistance.ToString();
         // Even slider slots show current values and odd slots the preview, so labState.sliders
         // needs 20 entries.
         this.ui.labState.sliders[0].value = status.damage / Shared.SLIDER_MAX_DAMAGE;
         this.ui.labState.sliders[2].value = status.armour / Shared.SLIDER_MAX_ARMOUR;
         this.ui.labState.sliders[4].value = status.maxHP / Shared.SLIDER_MAX_HP;
         this.ui.labState.sliders[6].value = status.moveSpeed / Shared.SLIDER_MAX_MSPEED;
         this.ui.labState.sliders[8].value = status.rotateSpeed / Shared.SLIDER_MAX_RSPEED;
         this.ui.labState.sliders[10].value = status.turretSpeed / Shared.SLIDER_MAX_TSPEED;
         this.ui.labState.sliders[12].value = status.turretRange / Shared.SLIDER_MAX_TRANGE;
         this.ui.labState.sliders[14].value = status.fireTime / Shared.SLIDER_MAX_FIRETIME;
         this.ui.labState.sliders[16].value = status.radarDistance / Shared.SLIDER_MAX_RADAR;
         this.ui.labState.sliders[18].value = status.radioDistance / Shared.SLIDER_MAX_RADIO;
         this.ui.labState.sliders[1].value = nextStatus.damage / Shared.SLIDER_MAX_DAMAGE;
         this.ui.labState.sliders[3].value = nextStatus.armour / Shared.SLIDER_MAX_ARMOUR;
         this.ui.labState.sliders[5].value = nextStatus.maxHP / Shared.SLIDER_MAX_HP;
         this.ui.labState.sliders[7].value = nextStatus.moveSpeed / Shared.SLIDER_MAX_MSPEED;
         this.ui.labState.sliders[9].value = nextStatus.rotateSpeed / Shared.SLIDER_MAX_RSPEED;
         this.ui.labState.sliders[11].value = nextStatus.turretSpeed / Shared.SLIDER_MAX_TSPEED;
         this.ui.labState.sliders[13].value = nextStatus.turretRange / Shared.SLIDER_MAX_TRANGE;
         this.ui.labState.sliders[15].value = nextStatus.fireTime / Shared.SLIDER_MAX_FIRETIME;
         this.ui.labState.sliders[17].value = nextStatus.radarDistance / Shared.SLIDER_MAX_RADAR;
         this.ui.labState.sliders[19].value = nextStatus.radioDistance / Shared.SLIDER_MAX_RADIO;
         // At level 10 and above both buy buttons and the time hint are hidden.
         bool isMaxLevel = partLevel >= 10;
         NGUITools.SetActive(this.ui.labState.gemBtn.widget.gameObject, !isMaxLevel);
         NGUITools.SetActive(this.ui.labState.goldBtn.widget.gameObject, !isMaxLevel);
         if (!isMaxLevel)
         {
            NGUITools.SetActive(this.ui.labState.nextTime.widget.gameObject, !this.isValidGemUpgrade);
            if (!this.isValidGemUpgrade)
            {
               // Next gem window: before 6 gives 6, before 12 gives 12, before 18 gives 18, and
               // later hours keep 0, meaning midnight. At 19:30 the hint shows 0.
               int nextHour = 0;
               int hour = DateTime.Now.Hour;
               if (hour < 6)
               {
                  nextHour = 6;
               }
               else if (hour < 12)
               {
                  nextHour = 12;
               }
               else if (hour < 18)
               {
                  nextHour = 18;
               }
               this.ui.labState.nextTime.time.text = string.Format(StringTable.instance.GetString("timeGuide"), nextHour);
            }
         }
         else
         {
            NGUITools.SetActive(this.ui.labState.nextTime.widget.gameObject, false);
         }
         if (!isMaxLevel)
         {
            // Costs come from the row for the tank's rank and the part's current level. A metal
            // slot is hidden when GetMetalImage returns null; otherwise it shows the amount, icon
            // and that metal's colour.
            ReinforcePriceTable.Item price = ReinforcePriceTable.instance.GetItem(item.rank, partLevel);
            this.ui.labState.gemBtn.gem.text = price.gem.ToString();
            this.ui.labState.goldBtn.gold.text = price.gold.ToString();
            string metalImage = Shared.GetMetalImage(price.metal1);
            if (metalImage != null)
            {
               NGUITools.SetActive(this.ui.labState.goldBtn.metal1.gameObject, true);
               NGUITools.SetActive(this.ui.labState.goldBtn.metalImage1.gameObject, true);
               this.ui.labState.goldBtn.metal1.text = price.metalValue1.ToString();
               this.ui.labState.goldBtn.metalImage1.spriteName = metalImage;
               switch (price.metal1)
               {
                  case Defined.Metal.COPPER:
                     this.ui.labState.goldBtn.metal1.color = Shared.copperColor;
                     break;
                  case Defined.Metal.IRON:
                     this.ui.labState.goldBtn.metal1.color = Shared.ironColor;
                     break;
                  default:
                     if (price.metal1 != Defined.Metal.ALUMINIUM)
                     {
                        if (price.metal1 == Defined.Metal.TITANIUM)
                        {
                           this.ui.labState.goldBtn.metal1.color = Shared.titanColor;
                        }
                     }
                     else
                     {
                        this.ui.labState.goldBtn.metal1.color = Shared.aluminColor;
                     }
                     break;
               }
            }
            else
            {
               NGUITools.SetActive(this.ui.labState.goldBtn.metal1.gameObject, false);
               NGUITools.SetActive(this.ui.labState.goldBtn.metalImage1.gameObject, false);
            }
            metalImage = Shared.GetMetalImage(price.metal2);
            if (metalImage != null)
            {
               NGUITools.SetActive(this.ui.labState.goldBtn.metal2.gameObject, true);
               NGUITools.SetActive(this.ui.labState.goldBtn.metalImage2.gameObject, true);
               this.ui.labState.goldBtn.metal2.text = price.metalValue2.ToString();
               this.ui.labState.goldBtn.metalImage2.spriteName = metalImage;
               switch (price.metal2)
               {
                  case Defined.Metal.COPPER:
                     this.ui.labState.goldBtn.metal2.color = Shared.copperColor;
                     break;
                  case Defined.Metal.IRON:
                     this.ui.labState.goldBtn.metal2.color = Shared.ironColor;
                     break;
                  default:
                     if (price.metal2 != Defined.Metal.ALUMINIUM)
                     {
                        if (price.metal2 == Defined.Metal.TITANIUM)
                        {
                           this.ui.labState.goldBtn.metal2.color = Shared.titanColor;
                        }
                     }
                     else
                     {
                        this.ui.labState.goldBtn.metal2.color = Shared.aluminColor;
                     }
                     break;
               }
            }
            else
            {
               NGUITools.SetActive(this.ui.labState.goldBtn.metal2.gameObject, false);
               NGUITools.SetActive(this.ui.labState.goldBtn.metalImage2.gameObject, false);
            }
            this.ui.labState.goldBtn.persent.text = price.chance + "%";
         }
         this.UpdateCrewSlot();
      }
   }

   /// <summary>
   /// Handler on a lab row. The parent's two-digit name is the partInfos index. It redraws the
   /// stats before moving the highlight, and reselecting the same part does nothing.
   /// </summary>
   public void SelectLabItem()
   {
      int partIndex = int.Parse(UIButton.current.transform.parent.name);
      if (this.selectedPartIndex != partIndex)
      {
         this.prevSelectedPartIndex = this.selectedPartIndex;
         this.selectedPartIndex = partIndex;
         this.UpdatePlayerLabInfo();
         this.partInfos[this.selectedPartIndex].uiListItem.Selected();
         if (this.prevSelectedPartIndex != -1)
         {
            this.partInfos[this.prevSelectedPartIndex].uiListItem.Unselected();
         }
      }
   }

   public void OnClickBuyPartByGem()
   {
      this.RequestTankPartReinforce(true);
   }

   public void OnClickBuyPartByGold()
   {
      this.RequestTankPartReinforce(false);
   }

   /// <summary>
   /// Checks affordability, confirms, then asks the server to reinforce the selected part. A part
   /// with no record on the tank (level 0) does nothing. Gem upgrades need cash &gt;= price.gem.
   /// Gold upgrades need gold plus both metal amounts, where NONE always passes and an unlisted
   /// metal fails. The result comes back through UpdateTankEffect(2) or FailTankReinforce.
   /// </summary>
   public void RequestTankPartReinforce(bool isGem)
   {
      FactoryUICommand.PartInfo partInfo = this.partInfos[this.selectedPartIndex];
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      int partLevel = 0;
      foreach (Defined.TankReinforce current in playerInfo.info.reinforces)
      {
         if (current.index == partInfo.data.index)
         {
            partLevel = current.level;
            break;
         }
      }
      if (partLevel > 0)
      {
         ReinforcePriceTable.Item item = ReinforcePriceTable.instance.GetItem(playerInfo.data.rank, partLevel);
         // The gold-specific message shows only when no message box is open; otherwise the code
         // goes on to the general check below.
         if (ServerData.instance.gold < item.gold && !isGem && !CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("msgNotEnoughtGold"));
            return;
         }
         bool canAfford = false;
         if (isGem)
         {
            canAfford = (this.serverData.cash >= item.gem);
         }
         else
         {
            bool hasGold = this.serverData.gold >= item.gold;
            bool hasMetal1 = false;
            bool hasMetal2 = false;
            switch (item.metal1)
            {
               case Defined.Metal.COPPER:
                  hasMetal1 = (this.serverData.metal.copper >= item.metalValue1);
                  break;
               case Defined.Metal.IRON:
                  hasMetal1 = (this.serverData.metal.iron >= item.metalValue1);
                  break;
               default:
                  if (item.metal1 != Defined.Metal.ALUMINIUM)
                  {
                     if (item.metal1 != Defined.Metal.TITANIUM)
                     {
                        if (item.metal1 == Defined.Metal.NONE)
                        {
                           hasMetal1 = true;
                        }
                     }
                     else
                     {
                        hasMetal1 = (this.serverData.metal.titanium >= item.metalValue1);
                     }
                  }
                  else
                  {
                     hasMetal1 = (this.serverData.metal.aluminium >= item.metalValue1);
                  }
                  break;
            }
            switch (item.metal2)
            {
               case Defined.Metal.COPPER:
                  hasMetal2 = (this.serverData.metal.copper >= item.metalValue2);
                  break;
               case Defined.Metal.IRON:
                  hasMetal2 = (this.serverData.metal.iron >= item.metalValue2);
                  break;
               default:
                  if (item.metal2 != Defined.Metal.ALUMINIUM)
                  {
                     if (item.metal2 != Defined.Metal.TITANIUM)
                     {
                        if (item.metal2 == Defined.Metal.NONE)
                        {
                           hasMetal2 = true;
                        }
                     }
                     else
                     {
                        hasMetal2 = (this.serverData.metal.titanium >= item.metalValue2);
                     }
                  }
                  else
                  {
                     hasMetal2 = (this.serverData.metal.aluminium >= item.metalValue2);
                  }
                  break;
            }
            canAfford = (hasGold && hasMetal1 && hasMetal2);
         }
         if (canAfford)
         {
            if (!this.isAnimationPlay && !AlertYesNo.IsActive())
            {
               AlertYesNo.instance.Active(StringTable.instance.GetString("partBuyString"), delegate {
                  this.server.TankReinforce(this.playerInfos[this.selectedTankIndex].tankIndex, partInfo.data.index, isGem);
                  AlertYesNo.instance.Inactive();
                  // Remembers which row to update when the effect finishes; the closure captured
                  // partInfo when the dialog opened.
                  this.reinforcePartIndex = this.selectedPartIndex;
               });
            }
         }
         else if (!CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("notEnough"));
         }
      }
   }

   /// <summary>
   /// Starts the reinforce effect and locks input: robot-arm clip 2, a gauge prefab under
   /// gageAnimTransform, and a sound. CompleateTankReinforceEffect releases the lock.
   /// </summary>
   public void ReinforceAnimation()
   {
      this.isAnimationPlay = true;
      this.ui.main.robotArmsAnim.Play(2);
      GameObject gauge = UnityEngine.Object.Instantiate(Shared.reinforceGageAnimation, this.ui.labState.gageAnimTransform.position, Quaternion.identity) as GameObject;
      gauge.transform.parent = this.ui.labState.gageAnimTransform;
      gauge.transform.localScale = new Vector3(1f, 1f, 1f);
      NGUITools.PlaySound(Shared.reinforeceIngSound);
   }

   /// <summary>
   /// Marks the attempt as failed before playing the same animation a success uses.
   /// </summary>
   public void FailTankReinforce()
   {
      this.isReinforceFail = true;
      this.ReinforceAnimation();
   }

   /// <summary>
   /// Ends the reinforce effect. It spawns the success or failure particle, shows the message and,
   /// on success, raises the row's level. The label text "9" becomes "10" and is shown as "MAX".
   /// The reinforce counter rises on success and failure alike, and the lab panel is recomputed
   /// from server data.
   /// </summary>
   public void CompleateTankReinforceEffect()
   {
      UnityEngine.Object.Instantiate(this.isReinforceFail ? Shared.tankReinforceFailParticel : Shared.tankLevelUpParticle, this.spotTrans.position + new Vector3(0f, 1f, 0f), Quaternion.identity);
      this.isAnimationPlay = false;
      if (!CharacterMessageBox.IsActive())
      {
         CharacterMessageBox.instance.Active(StringTable.instance.GetString((!this.isReinforceFail) ? "reinforceSuccess" : "reinforceFail"));
      }
      FactoryUICommand.PartInfo partInfo = this.partInfos[this.reinforcePartIndex];
      // Parses the row's label, which holds a number here because the buy buttons are hidden once
      // a part shows MAX.
      int level = int.Parse(partInfo.uiListItem.level.text);
      if (!this.isReinforceFail)
      {
         level++;
         Debug.Log("강화 성공:" + level);
      }
      partInfo.uiListItem.level.text = ((level != 10) ? level.ToString() : "MAX");
      this.UpdatePlayerLabInfo();
      NGUITools.PlaySound((!this.isReinforceFail) ? Shared.reinforeceSuccSound : Shared.reinforeceFailSound);
      this.serverData.achieveData.reinforceCnt++;
   }

   private void Start_Main()
   {
      // Highlights the tank menu before the first UpdateMenu and starts polling the invite alarm
      // once per second.
      this.ui.main.SelectMenu(FactoryMenuType.F_MENU_TANK);
      base.InvokeRepeating("UpdateInviteAlram", 0f, 1f);
   }

   /// <summary>
   /// Refreshes the currency bar and command state every frame unless an effect is running.
   /// </summary>
   private void Update_Main()
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      this.UpdateMainState();
      this.UpdateCommand();
   }

   /// <summary>
   /// The menu selectors below ignore clicks during effects, then set the menu type and rebuild the
   /// panels.
   /// </summary>
   public void SelectMenuTank()
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      this.ui.main.SelectMenu(FactoryMenuType.F_MENU_TANK);
      this.UpdateMenu();
   }

   public void SelectMenuCrew()
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      this.ui.main.SelectMenu(FactoryMenuType.F_MENU_CREW);
      this.UpdateMenu();
   }

   public void SelectMenuAchieve()
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      this.ui.main.SelectMenu(FactoryMenuType.F_MENU_ACHIEVE);
      this.UpdateMenu();
   }

   public void SelectMenuSocial()
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      this.ui.main.SelectMenu(FactoryMenuType.F_MENU_SOCIAL);
      this.UpdateMenu();
   }

   /// <summary>
   /// The lab needs a valid selected tank that the player owns; an unowned tank gets a message and
   /// the menu stays as it is.
   /// </summary>
   public void SelectMenuLab()
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      if (this.selectedTankIndex == -1 || this.playerInfos.Count <= this.selectedTankIndex)
      {
         return;
      }
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      if (playerInfo.info == null)
      {
         if (!CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("nothastank"));
         }
         return;
      }
      this.ui.main.SelectMenu(FactoryMenuType.F_MENU_LAB);
      this.UpdateMenu();
   }

   /// <summary>
   /// Latches the invite alarm icon once a new invite is flagged; UpdateInviteRoomInfo clears it.
   /// </summary>
   private void UpdateInviteAlram()
   {
      if (!this.isShowInviteAlram && this.serverData.isNewInviteGame)
      {
         this.isShowInviteAlram = true;
      }
      NGUITools.SetActive(this.ui.main.inviteAlram.gameObject, this.isShowInviteAlram);
   }

   /// <summary>
   /// Redraws the currency bar. Below the oil cap, the second label counts down to the next oil
   /// point as "(m:ss)".
   /// </summary>
   public void UpdateMainState()
   {
      this.ui.main.oil.label.text = this.serverData.oil + "/" + this.serverData.oilMax;
      if (this.serverData.oil >= this.serverData.oilMax)
      {
         NGUITools.SetActive(this.ui.main.oil.label2.gameObject, false);
      }
      else
      {
         NGUITools.SetActive(this.ui.main.oil.label2.gameObject, true);
         // Milliseconds left are oilAddSec * 1000 minus the time since lastOilTime, floored at 0,
         // then divided by 1000. With 300 s per point and 61,500 ms elapsed: 238,500 ms, 238 s,
         // shown as "( 3:58)".
         int secondsLeft = Math.Max(0, this.serverData.oilAddSec * 1000 - (int)(this.server.time - this.serverData.lastOilTime)) / 1000;
         this.ui.main.oil.label2.text = string.Format("({0,2}:{1:D2})", secondsLeft / 60, secondsLeft % 60);
      }
      this.ui.main.gp.label.text = this.serverData.gold.ToString();
      this.ui.main.jem.label.text = this.serverData.cash.ToString();
      if (this.serverData.metal != null)
      {
         this.ui.main.copper.label.text = this.serverData.metal.copper.ToString();
         this.ui.main.iron.label.text = this.serverData.metal.iron.ToString();
         this.ui.main.aluminium.label.text = this.serverData.metal.aluminium.ToString();
         this.ui.main.titanium.label.text = this.serverData.metal.titanium.ToString();
      }
   }

   /// <summary>
   /// Shows the crew portrait sprite, or hides the portrait when given null.
   /// </summary>
   public void UpdateCrewSlot(string spriteName)
   {
      if (spriteName != null)
      {
         NGUITools.SetActive(this.ui.main.crew.character.gameObject, true);
         this.ui.main.crew.character.spriteName = spriteName;
      }
      else
      {
         NGUITools.SetActive(this.ui.main.crew.character.gameObject, false);
      }
   }

   /// <summary>
   /// Shows the crew slot for an owned selected tank with its crew's mini portrait, or an empty
   /// portrait when no crew is boarded. For an unowned tank the whole slot is hidden. It needs a
   /// valid selectedTankIndex and the crew card to be in cardInfos.
   /// </summary>
   public void UpdateCrewSlot()
   {
      string spriteName = null;
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      if (playerInfo.info != null)
      {
         if (!NGUITools.GetActive(this.ui.main.crew.widget.gameObject))
         {
            NGUITools.SetActive(this.ui.main.crew.widget.gameObject, true);
         }
         if (playerInfo.info.crewID != Guid.Empty)
         {
            FactoryUICommand.CardInfo cardInfo = this.cardInfos.Find((FactoryUICommand.CardInfo card) => card.info.guid == playerInfo.info.crewID);
            spriteName = Shared.GetMiniCardCharacter(cardInfo.data.type, cardInfo.info.rank, cardInfo.data.sex);
         }
         this.UpdateCrewSlot(spriteName);
      }
      else
      {
         NGUITools.SetActive(this.ui.main.crew.widget.gameObject, false);
      }
   }

   private void UpdateCommand()
   {
      if (this.selectedTankIndex != -1 && this.selectedTankIndex < this.playerInfos.Count)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         // The start button is enabled only while the selected tank is owned.
         this.ui.main.startButton.isEnabled = (tankInfo != null);
      }
      switch (this.ui.main.menuType)
      {
         case FactoryMenuType.F_MENU_TANK:
            if (this.selectedTankIndex != -1 && this.selectedTankIndex < this.playerInfos.Count)
            {
               FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
               Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
               bool isEnabled = false;
               if (tankInfo != null)
               {
                  TankTable.Item item = TankTable.instance.GetItem(playerInfo.tankIndex);
                  if (item != null)
                  {
                  }
               }
               else
               {
                  TankTable.Item item = TankTable.instance.GetItem(playerInfo.tankIndex);
                  isEnabled = (item != null && this.serverData.gold >= item.price);
               }
            }
            break;
      }
   }

   /// <summary>
   /// Plays a reward video at most once every five minutes, keyed on SaveData's lastADTime. The
   /// first video needs no saved time. The time is saved before the video starts. Otherwise the
   /// message shows the time left.
   /// </summary>
   public void ShowRewardVideo() {
      bool isShowADD = false;

      int remainMinute = 0;
      int remainSecond = 0;
      if (SaveData.instance.info.lastADTime.HasValue) {
         TimeSpan elapsedTime = DateTime.Now - SaveData.instance.info.lastADTime.Value;
         isShowADD = elapsedTime.TotalSeconds >= 5 * 60;
         if (!isShowADD) {
            // Minutes and Seconds are components of the elapsed time, which is below five minutes
            // here. Elapsed 1:20 gives 3 min 40 s; elapsed 2:00 gives 2 and 60, which becomes
            // 3:00.
            remainMinute = (4 - elapsedTime.Minutes);
            remainSecond = (60 - elapsedTime.Seconds);
            if (remainSecond == 60) { remainMinute++; remainSecond = 0; }
         }
      }
      else {
         isShowADD = true;
      }

      if (isShowADD) {
         SaveData.instance.info.lastADTime = System.DateTime.Now;
         SaveData.instance.Save();

         ChartBoostManager.instance.ShowVideo();
      }
      else if (!CharacterMessageBox.IsActive()) {
         CharacterMessageBox.instance.Active(string.Format(StringTable.instance.GetString("msgNextADTime"), remainMinute, remainSecond.ToString("D2")));
      }

   }

   public void Start_Option()
   {
      // Puts the current nickname into the input field so an edit starts from it.
      this.ui.option.nicknameInput.value = this.serverData.nickName;
   }

   /// <summary>
   /// Turns off saved-password login and resets the stored account data.
   /// </summary>
   public void MemberLogout()
   {
      SaveData.instance.info.usePassword = false;
      SaveData.instance.ResetAndSave();
   }

   /// <summary>
   /// After confirmation, clears the saved login, disconnects and loads the "logo" scene.
   /// </summary>
   public void OptionLogout()
   {
      if (!AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active(StringTable.instance.GetString("logout"), delegate {
            AlertYesNo.instance.Inactive();
            this.MemberLogout();
            this.server.Disconnect();
            SceneLoader.instance.Load("logo");
         });
      }
   }

   /// <summary>
   /// After confirmation, only sends the leave request; this method does no local teardown.
   /// </summary>
   public void OptionMemberLeave()
   {
      if (!AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active(StringTable.instance.GetString("memberleave"), delegate {
            this.server.RequestMemberLeave();
            AlertYesNo.instance.Inactive();
         });
      }
   }

   public void Update_Option()
   {
      string countdown = null;

      if (timerAddDevice != null && timerAddDevice.IsRunning)
      {
         TimeSpan timeSpan = TimeSpan.FromSeconds(180 - timerAddDevice.Elapsed.Seconds);
         countdown = string.Format("{0:00}:{1:00}", timeSpan.Minutes, timeSpan.Seconds);
      }
   }

   /// <summary>
   /// Needs a nickname of at least two characters. The confirmation shows the nickname followed by
   /// the "logout" string, then sends the change.
   /// </summary>
   public void OptionSetNickname()
   {
      string nickname = this.ui.option.nicknameInput.value;
      if (nickname.Length > 1 && !AlertYesNo.IsActive())
      {
         AlertYesNo.instance.Active("Nickname : " + nickname + "\n\n" + StringTable.instance.GetString("logout"), delegate {
            this.server.RequestChangeNickname(nickname);
            AlertYesNo.instance.Inactive();
         });
      }
   }

   /// <summary>
   /// Clears old AI slots and copies the server's play type and AI rank into the room UI. The rank
   /// number is shown through the TankRank enum name, which must match a popup entry.
   /// </summary>
   private void Awake_Room()
   {
      this.server.aiMembers.Clear();
      this.currentPlayType = this.server.currentPlayType;
      this.ui.room.aiRankPopupList.value = ((Defined.TankRank)this.server.aiRank).ToString();
      this.ui.room.aiRank.SetCurrentSelection();
   }

   /// <summary>
   /// Sets the skill selection to none. A leader of a room with other players sends the current UTC
   /// second to P2PSetRoomTimer.
   /// </summary>
   private void Start_Room()
   {
      this.serverData.selectSkill = -1;
      this.InitSkillButton();
      if (this.server.IsRoom() && this.server.IsLeader() && !this.server.IsRoomAlone())
      {
         this.server.P2PSetRoomTimer(DateTime.UtcNow.Second);
      }
      this.atlasMiniCard = Shared.GetCardMiniAtlas();
   }

   private void Update_Room()
   {
      this.UpdateMatching();
      this.UpdateRoomUIWidget();
      // When the leader sees the room timer reach 0, it sets the timer to -1 so the auto start is
      // sent only once.
      if (this.server.IsComplete() && this.server.IsLeader() && this.serverData.roomTimer == 0)
      {
         this.serverData.roomTimer = -1;
         this.RequestAutoStart();
      }
      // Sends the chat text once the on-screen keyboard finishes with some text. Clearing
      // isChatInput keeps the same text from being sent again on later frames.
      if (this.keyboard != null && this.keyboard.done && this.keyboard.text.Length > 0 && this.isChatInput)
      {
         this.isChatInput = false;
         this.server.P2PSendChatMessage(this.keyboard.text);
      }
   }

   /// <summary>
   /// Called when friend data arrives. It opens the invite menu only if the refresh came from the
   /// slot option's invite button and the player is still in a room.
   /// </summary>
   public void UpdatePlayerInviteList()
   {
      this.ui.room.invite.list.UpdateList();
      if (this.server.IsRoom() && this.isShowInviteList)
      {
         this.isShowInviteList = false;
         this.isShowPlayerInviteMenu = true;
      }
   }

   /// <summary>
   /// Fills the three skill shop buttons from the first three ActiveSkillTable rows. The guard only
   /// rejects an empty table, so fewer than three rows make the later lines throw.
   /// </summary>
   private void InitSkillButton()
   {
      if (ActiveSkillTable.instance.items.Count <= 0)
      {
         return;
      }
      this.ui.room.activeSkill.name.text = string.Empty;
      this.ui.room.shop.btn1.image.spriteName = ActiveSkillTable.instance.items[0].image + "_active";
      this.ui.room.shop.btn1.name.text = StringTable.instance.GetString(ActiveSkillTable.instance.items[0].nameKey);
      this.ui.room.shop.btn1.price.text = ActiveSkillTable.instance.items[0].price.ToString();
      this.ui.room.shop.btn1.sp.text = ActiveSkillTable.instance.items[0].point.ToString();
      this.ui.room.shop.btn1.desc.text = StringTable.instance.GetString(ActiveSkillTable.instance.items[0].infoKey);
      this.ui.room.shop.btn2.image.spriteName = ActiveSkillTable.instance.items[1].image + "_active";
      this.ui.room.shop.btn2.name.text = StringTable.instance.GetString(ActiveSkillTable.instance.items[1].nameKey);
      this.ui.room.shop.btn2.price.text = ActiveSkillTable.instance.items[1].price.ToString();
      this.ui.room.shop.btn2.sp.text = ActiveSkillTable.instance.items[1].point.ToString();
      this.ui.room.shop.btn2.desc.text = StringTable.instance.GetString(ActiveSkillTable.instance.items[1].infoKey);
      this.ui.room.shop.btn3.image.spriteName = ActiveSkillTable.instance.items[2].image + "_active";
      this.ui.room.shop.btn3.name.text = StringTable.instance.GetString(ActiveSkillTable.instance.items[2].nameKey);
      this.ui.room.shop.btn3.price.text = ActiveSkillTable.instance.items[2].price.ToString();
      this.ui.room.shop.btn3.sp.text = ActiveSkillTable.instance.items[2].point.ToString();
      this.ui.room.shop.btn3.desc.text = StringTable.instance.GetString(ActiveSkillTable.instance.items[2].infoKey);
   }

   public void UpdateLobbyTutorial()
   {
      // Same rule as the other tutorials: show until the lobby key holds "false".
      bool showTutorial = this.server.IsConnect() && PlayerPrefs.GetString(Shared.confKeyTutorialLobby) != "false";
      if (showTutorial)
      {
         UILabel speechLabel = this.tutorial.lobby.transform.Find("Speech_bubble/Label").gameObject.GetComponent<UILabel>();
         speechLabel.text = StringTable.instance.GetString("tutLobby");
         UILabel checkboxLabel = this.tutorial.lobby.transform.Find("Speech_bubble/CheckboxLobby/Label").gameObject.GetComponent<UILabel>();
         checkboxLabel.text = StringTable.instance.GetString("noticeReviewOption");
      }
      NGUITools.SetActive(this.tutorial.lobby, showTutorial);
   }

   /// <summary>
   /// Runs every frame in the room. It updates the countdown label and its colour state, opens or
   /// closes each sub-panel to match its flag, and redraws the map, skill and repair parts.
   /// </summary>
   private void UpdateRoomUIWidget()
   {
      this.isAutoCount = (this.serverData.roomTimer > 0);
      this.ui.room.timeCount.text = ((!this.isAutoCount) ? "---" : this.serverData.roomTimer.ToString());
      // Countdown colour states: a positive timer enters WHITE. At 10 or less it turns RED with
      // tween style 3, and above 10 it goes back with style 4. When the timer stops, a red label
      // gets style 4 before returning to NONE. A timer going 15, 12, 10 turns red at 10.
      if (this.countState == FactoryUICommand.AutoCountState.ACS_NONE && this.isAutoCount)
      {
         this.countState = FactoryUICommand.AutoCountState.ACS_USE_WHITE;
      }
      if (this.countState == FactoryUICommand.AutoCountState.ACS_USE_WHITE && this.serverData.roomTimer <= 10)
      {
         this.countState = FactoryUICommand.AutoCountState.ACS_USE_RED;
         Shared.UITween(this.ui.room.timeCount.gameObject, 3);
      }
      if (this.countState == FactoryUICommand.AutoCountState.ACS_USE_RED && this.serverData.roomTimer > 10)
      {
         this.countState = FactoryUICommand.AutoCountState.ACS_USE_WHITE;
         Shared.UITween(this.ui.room.timeCount.gameObject, 4);
      }
      if (!this.isAutoCount && this.countState != FactoryUICommand.AutoCountState.ACS_NONE)
      {
         if (this.countState == FactoryUICommand.AutoCountState.ACS_USE_RED)
         {
            Shared.UITween(this.ui.room.timeCount.gameObject, 4);
         }
         this.countState = FactoryUICommand.AutoCountState.ACS_NONE;
      }
      // Each panel is changed only when its flag and active state differ, so the skill tutorial
      // text is set once per opening and not every frame.
      if (this.isShowSelectActiveSkill && !NGUITools.GetActive(this.ui.room.shop.widget.gameObject))
      {
         NGUITools.SetActive(this.ui.room.shop.widget.gameObject, true);
         bool showTutorial = this.server.IsConnect() && PlayerPrefs.GetString(Shared.confKeyTutorialSkill) != "false";
         if (showTutorial)
         {
            UILabel speechLabel = this.tutorial.activeSkill.transform.Find("Speech_bubble/Label").gameObject.GetComponent<UILabel>();
            speechLabel.text = StringTable.instance.GetString("tutActiveSkill");
            UILabel checkboxLabel = this.tutorial.activeSkill.transform.Find("Speech_bubble/CheckboxActiveSkill/Label").gameObject.GetComponent<UILabel>();
            checkboxLabel.text = StringTable.instance.GetString("noticeReviewOption");
         }
         NGUITools.SetActive(this.tutorial.activeSkill, showTutorial);
      }
      else if (!this.isShowSelectActiveSkill && NGUITools.GetActive(this.ui.room.shop.widget.gameObject))
      {
         NGUITools.SetActive(this.ui.room.shop.widget.gameObject, false);
         NGUITools.SetActive(this.tutorial.activeSkill, false);
      }
      if (this.isShowUserSlotOption && !NGUITools.GetActive(this.ui.room.userSlotOption.widget.gameObject))
      {
         NGUITools.SetActive(this.ui.room.userSlotOption.widget.gameObject, true);
         // Ban and invite options show only for the room leader.
         NGUITools.SetActive(this.ui.room.userSlotOption.banBtn.gameObject, this.server.IsLeader());
         NGUITools.SetActive(this.ui.room.userSlotOption.inviteBtn.gameObject, this.server.IsLeader());
      }
      else if (!this.isShowUserSlotOption && NGUITools.GetActive(this.ui.room.userSlotOption.widget.gameObject))
      {
         NGUITools.SetActive(this.ui.room.userSlotOption.widget.gameObject, false);
      }
      if (this.isShowCreateRoomMenu && !NGUITools.GetActive(this.ui.room.modeButtons.gameObject))
      {
         NGUITools.SetActive(this.ui.room.modeButtons.gameObject, true);
      }
      else if (!this.isShowCreateRoomMenu && NGUITools.GetActive(this.ui.room.modeButtons.gameObject))
      {
         NGUITools.SetActive(this.ui.room.modeButtons.gameObject, false);
      }
      if (this.isShowPlayerInviteMenu && !NGUITools.GetActive(this.ui.room.invite.gameObject))
      {
         NGUITools.SetActive(this.ui.room.invite.gameObject, true);
      }
      else if (!this.isShowPlayerInviteMenu && NGUITools.GetActive(this.ui.room.invite.gameObject))
      {
         NGUITools.SetActive(this.ui.room.invite.gameObject, false);
      }
      if (this.isShowInviteRoomMenu && !NGUITools.GetActive(this.ui.room.inviteRoom.gameObject))
      {
         NGUITools.SetActive(this.ui.room.inviteRoom.gameObject, true);
      }
      else if (!this.isShowInviteRoomMenu && NGUITools.GetActive(this.ui.room.inviteRoom.gameObject))
      {
         NGUITools.SetActive(this.ui.room.inviteRoom.gameObject, false);
      }
      // The AI rank selector is hidden in raid mode.
      NGUITools.SetActive(this.ui.room.aiRankWidget.gameObject, this.server.currentPlayType != Server.PlayType.PT_RAID);
      if (this.server.mapIndex > 0)
      {
         this.UpdateRoomMapPanel(this.server.mapIndex);
      }
      this.UpdateSkillButtons();
      this.UpdateQuickRepair();
   }

   /// <summary>
   /// Entering through an invite jumps straight to matching and re-enables the Info, Skill and Chat
   /// children that OpenCreateRoomMenu may have hidden.
   /// </summary>
   public void AcceptInvite(Server.PlayType type)
   {
      this.currentPlayType = type;
      this.matching = FactoryUICommand.Matching.M_MATCHING;
      this.isShowCreateRoomMenu = false;
      NGUITools.SetActive(this.ui.room.gameObject.transform.Find("Info").gameObject, true);
      NGUITools.SetActive(this.ui.room.gameObject.transform.Find("Skill").gameObject, true);
      NGUITools.SetActive(this.ui.room.gameObject.transform.Find("Chat").gameObject, true);
   }

   /// <summary>
   /// Keeps the room UI in step with server.matchState. M_NONE hides the room (unless the create
   /// menu is open) and moves to matching or waiting when the server reports either. M_MATCHING
   /// shows the room and status text. M_WAITING draws the slots, ready button, map buttons and
   /// countdown, and falls back to M_NONE once the server returns to MS_INIT.
   /// </summary>
   private void UpdateMatching()
   {
      FactoryUICommand.Matching matching = this.matching;
      if (matching != FactoryUICommand.Matching.M_NONE)
      {
         if (matching != FactoryUICommand.Matching.M_MATCHING)
         {
            if (matching == FactoryUICommand.Matching.M_WAITING)
            {
               if (!NGUITools.GetActive(this.ui.room.gameObject))
               {
                  NGUITools.SetActive(this.ui.room.gameObject, true);
                  Shared.UITween(this.ui.room.gameObject, 1);
               }
               if (!NGUITools.GetActive(this.ui.room.readyButton.gameObject))
               {
                  NGUITools.SetActive(this.ui.room.readyButton.gameObject, true);
               }
               int memberIndex = 0;
               // Campaign and raid rooms have 4 slots, other modes 8; slots past the count are
               // hidden.
               int slotCount = (this.currentPlayType == Server.PlayType.PT_Campain || this.currentPlayType == Server.PlayType.PT_RAID) ? 4 : 8;
               int aiNameIndex = 0;
               for (int i = 0; i < this.ui.room.playerSlots.Length; i++)
               {
                  UIInterfaceFactoryRoom.SlotInfo slotInfo = this.ui.room.playerSlots[i];
                  if (i < slotCount)
                  {
                     NGUITools.SetActive(slotInfo.member.optionButton, true);
                     NGUITools.SetActive(slotInfo.member.gameObject, true);
                     // AI entries, keyed by slot index, take their slots first; human members fill
                     // the other slots in value order. With an AI in slot 1 and two players, slot
                     // 0 is the first player, slot 1 the AI and slot 2 the second player.
                     if (this.server.aiMembers.ContainsKey(i))
                     {
                        slotInfo.state = Defined.SlotState.SS_AI;
                        slotInfo.member.userName.text = "AI " + i;
                        slotInfo.member.player.enabled = false;
                        slotInfo.member.leader.enabled = false;
                        slotInfo.member.state.text = StringTable.instance.GetString("ready");
                        for (int j = 0; j < slotInfo.member.ping.Length; j++)
                        {
                           slotInfo.member.ping[j].enabled = true;
                        }
                     }
                     else if (this.server.roomMembers.Count > memberIndex)
                     {
                        slotInfo.state = Defined.SlotState.SS_PLAYER;
                        Server.RoomMember roomMember = this.server.roomMembers.Values[memberIndex];
                        slotInfo.member.hostID = roomMember.hostID;
                        slotInfo.member.userName.text = roomMember.name;
                        // Marks the local player and the room leader by comparing host ids.
                        slotInfo.member.player.enabled = (roomMember.hostID == this.server.playerHostID);
                        slotInfo.member.leader.enabled = (roomMember.hostID == this.server.leaderHostID);
                        if (roomMember.card != null)
                        {
                           slotInfo.member.picture.spriteName = "user_pic_base";
                           CardTable.Item item = CardTable.instance.GetItem(roomMember.card.type);
                           if (item != null)
                           {
                              slotInfo.member.picture.atlas = this.atlasMiniCard;
                              slotInfo.member.picture.spriteName = Shared.GetMiniCardCharacter(item.type, roomMember.card.rank, item.sex);
                           }
                           else
                           {
                              slotInfo.member.picture.spriteName = "user_pic_base";
                           }
                        }
                        else
                        {
                           slotInfo.member.picture.spriteName = "user_pic_base";
                        }
                        if (slotInfo.member.hostID == this.server.playerHostID && this.server.IsLeader())
                        {
                           slotInfo.member.state.text = StringTable.instance.GetString("leader");
                        }
                        else
                        {
                           slotInfo.member.state.text = StringTable.instance.GetString((roomMember.state != Server.PlayState.PS_READY) ? "wait" : "ready");
                        }
                        // Unlit bars = pingDelay divided by 1/n, clamped to 0..n, and the first n
                        // minus that many bars light. With 4 bars and pingDelay 0.6, 2.4 truncates
                        // to 2, so 2 bars light; a delay of 1 or more lights none.
                        int unlitBars = Mathf.Clamp((int)(roomMember.pingDelay / (1f / slotInfo.member.ping.Length)), 0, slotInfo.member.ping.Length);
                        for (int k = 0; k < slotInfo.member.ping.Length; k++)
                        {
                           if (slotInfo.member.ping.Length - unlitBars > k)
                           {
                              slotInfo.member.ping[k].enabled = true;
                           }
                           else
                           {
                              slotInfo.member.ping[k].enabled = false;
                           }
                        }
                        memberIndex++;
                     }
                     else
                     {
                        // Team mode labels empty slots with AI names numbered 1, 2 and so on in
                        // the order the empty slots appear; other modes leave them blank.
                        if (this.currentPlayType == Server.PlayType.PT_Team4)
                        {
                           aiNameIndex++;
                           slotInfo.state = Defined.SlotState.SS_OPEN;
                           slotInfo.member.userName.text = Shared.GetAIName(aiNameIndex);
                           slotInfo.member.player.enabled = false;
                           slotInfo.member.leader.enabled = false;
                           slotInfo.member.state.text = string.Empty;
                           slotInfo.member.picture.spriteName = "ai_thumbnail";
                           slotInfo.member.hostID = 0;
                        }
                        else
                        {
                           slotInfo.state = Defined.SlotState.SS_OPEN;
                           slotInfo.member.userName.text = string.Empty;
                           slotInfo.member.player.enabled = false;
                           slotInfo.member.leader.enabled = false;
                           slotInfo.member.state.text = string.Empty;
                           slotInfo.member.picture.spriteName = "user_pic_base";
                           slotInfo.member.hostID = 0;
                        }
                        for (int l = 0; l < slotInfo.member.ping.Length; l++)
                        {
                           slotInfo.member.ping[l].enabled = false;
                        }
                     }
                     if (this.currentPlayType == Server.PlayType.PT_Team4)
                     {
                        // Slot i belongs to team i % 2 + 1: even slots to team 1 and odd slots to
                        // team 2. A slot is coloured blue when that team number equals
                        // ALLIANCE_BLUE.
                        slotInfo.member.team.color = ((i % 2 + 1 != Shared.ALLIANCE_BLUE) ? Shared.teamColorRed : Shared.teamColorBlue);
                     }
                     else
                     {
                        slotInfo.member.team.color = Color.white;
                     }
                  }
                  else
                  {
                     NGUITools.SetActive(slotInfo.member.gameObject, false);
                  }
               }
               // Ready button: a leader who is not ready sees an enabled "start", and a ready
               // leader sees "startcancel". A member who is not ready gets "ready", enabled only
               // while the room waits and oil covers the tank's cost. A ready member can cancel
               // only until the leader readies.
               if (this.server.IsLeader())
               {
                  if (!this.server.IsRoomReady())
                  {
                     FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
                     TankTable.Item tankItem = TankTable.instance.GetItem(playerInfo.tankIndex);
                     this.ui.room.readyButton.button.isEnabled = true;
                     this.ui.room.readyButton.label.text = StringTable.instance.GetString("start");
                  }
                  else
                  {
                     this.ui.room.readyButton.button.isEnabled = true;
                     this.ui.room.readyButton.label.text = StringTable.instance.GetString("startcancel");
                  }
               }
               else if (!this.server.IsRoomReady())
               {
                  FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
                  TankTable.Item tankItem = TankTable.instance.GetItem(playerInfo.tankIndex);
                  this.ui.room.readyButton.button.isEnabled = (this.server.IsRoomWait() && this.serverData.oil >= tankItem.oil);
                  this.ui.room.readyButton.label.text = StringTable.instance.GetString("ready");
               }
               else
               {
                  this.ui.room.readyButton.button.isEnabled = ((this.server.IsLeader() || !this.server.IsLeaderReady()) && this.server.IsRoomReady());
                  this.ui.room.readyButton.label.text = StringTable.instance.GetString("readycancel");
               }
               if (!NGUITools.GetActive(this.ui.room.map.gameObject))
               {
                  NGUITools.SetActive(this.ui.room.map.gameObject, true);
               }
               UIButton[] btns = this.ui.room.map.btns;
               for (int m = 0; m < btns.Length; m++)
               {
                  UIButton button = btns[m];
                  NGUITools.SetActive(button.gameObject, this.server.IsLeader());
               }
               // Counts ceil(3 - t) while the leader is ready: 3, 2, 1, then the
               // waiting-for-server text. The timer resets when the leader is not ready.
               if (this.server.IsLeaderReady())
               {
                  this.time += Time.deltaTime;
                  int countdown = Mathf.CeilToInt(3f - this.time);
                  if (countdown > 0)
                  {
                     this.ui.room.rState.text = string.Format(StringTable.instance.GetString("startcount"), countdown);
                  }
                  else
                  {
                     this.ui.room.rState.text = StringTable.instance.GetString("waitserverask");
                  }
               }
               else
               {
                  this.time = 0f;
                  this.ui.room.rState.text = string.Empty;
               }
               if (this.server.matchState == Server.MatchState.MS_INIT)
               {
                  this.matching = FactoryUICommand.Matching.M_NONE;
               }
            }
         }
         else
         {
            // Entering matching closes the resource shop, which would otherwise overlap the room.
            if (NGUITools.GetActive(this.ui.shop.gameObject))
            {
               this.QuitShopResource();
            }
            // On first display the room opens with tween 0, and the ready button and both pop-ups
            // start hidden until the waiting room is reached.
            if (!NGUITools.GetActive(this.ui.room.gameObject))
            {
               NGUITools.SetActive(this.ui.room.gameObject, true);
               Shared.UITween(this.ui.room.gameObject, 0);
               NGUITools.SetActive(this.ui.room.readyButton.gameObject, false);
               NGUITools.SetActive(this.ui.room.shop.widget.gameObject, false);
               NGUITools.SetActive(this.ui.room.userSlotOption.widget.gameObject, false);
            }
            if (!NGUITools.GetActive(this.ui.room.mState.gameObject))
            {
               NGUITools.SetActive(this.ui.room.mState.gameObject, true);
            }
            switch (this.server.matchState)
            {
               case Server.MatchState.MS_INIT:
                  this.matching = FactoryUICommand.Matching.M_NONE;
                  break;
               case Server.MatchState.MS_WAITINGROOM:
                  this.matching = FactoryUICommand.Matching.M_WAITING;
                  this.ui.room.activeSkill.Unselected();
                  Shared.UITween(this.ui.room.gameObject, 1);
                  break;
               case Server.MatchState.MS_MATCHING_REQ:
                  this.ui.room.mState.text = StringTable.instance.GetString("matchingrequest");
                  break;
               case Server.MatchState.MS_MATCHING:
                  this.ui.room.mState.text = StringTable.instance.GetString("matching");
                  break;
               case Server.MatchState.MS_CANCELMATCHING_REQ:
                  this.ui.room.mState.text = StringTable.instance.GetString("cancelmatching");
                  break;
            }
         }
      }
      else
      {
         if (!this.isShowCreateRoomMenu && NGUITools.GetActive(this.ui.room.gameObject))
         {
            NGUITools.SetActive(this.ui.room.gameObject, false);
         }
         if (this.server.matchState == Server.MatchState.MS_MATCHING_REQ || this.server.matchState == Server.MatchState.MS_MATCHING)
         {
            this.matching = FactoryUICommand.Matching.M_MATCHING;
         }
         if (this.server.matchState == Server.MatchState.MS_WAITINGROOM)
         {
            this.matching = FactoryUICommand.Matching.M_WAITING;
         }
      }
      // The room's gold and oil labels refresh in every matching state, including none.
      this.ui.room.gp.text = ServerData.instance.gold.ToString();
      this.ui.room.oil.text = ServerData.instance.oil.ToString();
   }

   /// <summary>
   /// Handler on a skill shop button. The parent's name is the ActiveSkillTable row. If gold covers
   /// the price, it stores the row and the skill's own index, then closes the shop through
   /// RoomSkillCommand's toggle.
   /// </summary>
   public void SelectActiveSkill()
   {
      int skillIndex = int.Parse(UIButton.current.transform.parent.name);
      ActiveSkillTable.Item item = ActiveSkillTable.instance.items[skillIndex];
      if (this.serverData.gold >= item.price)
      {
         this.selectedActiveSkillIndex = skillIndex;
         this.serverData.selectSkill = item.index;
         this.RoomSkillCommand();
         this.UpdateSkillButtons();
         this.ui.room.activeSkill.Selected();
      }
      else if (!CharacterMessageBox.IsActive())
      {
         CharacterMessageBox.instance.Active(StringTable.instance.GetString("notEnough"));
      }
   }

   /// <summary>
   /// Clears the skill choice, only while the room is waiting.
   /// </summary>
   public void SelectSkillCancel()
   {
      if (this.server.IsRoomWait())
      {
         this.selectedActiveSkillIndex = -1;
         this.serverData.selectSkill = -1;
         this.isShowSelectActiveSkill = false;
         this.ui.room.activeSkill.Unselected();
      }
   }

   /// <summary>
   /// Opens or closes the skill shop, only while the room is waiting.
   /// </summary>
   public void RoomSkillCommand()
   {
      if (this.server.IsRoomWait())
      {
         this.isShowSelectActiveSkill = !this.isShowSelectActiveSkill;
      }
   }

   /// <summary>
   /// Redraws only when selectSkill changed. A value above 0 shows that skill's name and icon; 0 or
   /// -1 hides the icon and the cancel button, and the name text keeps its last value.
   /// </summary>
   public void UpdateSkillButtons()
   {
      if (this.lastSkillIndex != this.serverData.selectSkill)
      {
         if (this.serverData.selectSkill > 0)
         {
            ActiveSkillTable.Item item = ActiveSkillTable.instance.GetItem(this.serverData.selectSkill);
            this.ui.room.activeSkill.name.text = StringTable.instance.GetString(item.nameKey);
            NGUITools.SetActive(this.ui.room.activeSkill.image.gameObject, true);
            this.ui.room.activeSkill.image.spriteName = item.image + "_active";
         }
         else
         {
            NGUITools.SetActive(this.ui.room.activeSkill.image.gameObject, false);
         }
         NGUITools.SetActive(this.ui.room.activeSkillCancel.gameObject, this.serverData.selectSkill > 0);
         this.lastSkillIndex = this.serverData.selectSkill;
      }
   }

   /// <summary>
   /// Rebuilds the map panel only when the map changes. Campaign maps list only the AI ranks their
   /// CampainInfoTable row allows; other maps list B to G.
   /// </summary>
   public void UpdateRoomMapPanel(int index)
   {
      if (this.lastMapIndex != index)
      {
         this.lastMapIndex = index;
         MapTable.Item item = MapTable.instance.GetItem(index);
         this.ui.room.map.image.spriteName = item.type;
         this.ui.room.map.name.text = StringTable.instance.GetString(item.type);
         if (item.category == Defined.MapCategory.MC_CAM)
         {
            CampainInfoTable.Item campaignInfo = CampainInfoTable.instance.GetItem(index);
            this.ui.room.aiRankPopupList.items.Clear();
            if (campaignInfo.rankB)
            {
               this.ui.room.aiRankPopupList.items.Add("B");
            }
            if (campaignInfo.rankC)
            {
               this.ui.room.aiRankPopupList.items.Add("C");
            }
            if (campaignInfo.rankD)
            {
               this.ui.room.aiRankPopupList.items.Add("D");
            }
            if (campaignInfo.rankE)
            {
               this.ui.room.aiRankPopupList.items.Add("E");
            }
            if (campaignInfo.rankF)
            {
               this.ui.room.aiRankPopupList.items.Add("F");
            }
            if (campaignInfo.rankG)
            {
               this.ui.room.aiRankPopupList.items.Add("G");
            }
         }
         else
         {
            this.ui.room.aiRankPopupList.items.Clear();
            this.ui.room.aiRankPopupList.items.Add("B");
            this.ui.room.aiRankPopupList.items.Add("C");
            this.ui.room.aiRankPopupList.items.Add("D");
            this.ui.room.aiRankPopupList.items.Add("E");
            this.ui.room.aiRankPopupList.items.Add("F");
            this.ui.room.aiRankPopupList.items.Add("G");
         }
      }
   }

   /// <summary>
   /// Asks the server for the next map; the panel follows through server.mapIndex in
   /// UpdateRoomUIWidget.
   /// </summary>
   public void AddMapIndex()
   {
      this.server.ChangeGameMap(MapTable.instance.GetNextItem(this.server.mapIndex).index);
   }

   public void SubMapIndex()
   {
      this.server.ChangeGameMap(MapTable.instance.GetPrevItem(this.server.mapIndex).index);
   }

   /// <summary>
   /// Handler on a slot button. The parent's name with its first four characters removed is a
   /// 1-based slot number, so a remaining "3" gives index 2. Clicking one's own slot opens nothing.
   /// </summary>
   public void SelectPlayerSlot()
   {
      int slotIndex = int.Parse(UIButton.current.transform.parent.name.Remove(0, 4)) - 1;
      if (this.ui.room.playerSlots[slotIndex].member.hostID != this.server.playerHostID)
      {
         this.selectedUserSlotIndex = slotIndex;
         this.isShowUserSlotOption = true;
         Debug.Log(string.Format("index:{0},memberHostID:{1} serverHostId:{2}", slotIndex, this.ui.room.playerSlots[slotIndex].member.hostID, this.server.playerHostID));
      }
   }

   /// <summary>
   /// Needs oil for the selected tank's cost before sending either ready or cancel-ready.
   /// </summary>
   public void RequestToggleReady()
   {
      FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
      if (this.serverData.oil >= TankTable.instance.GetItem(playerInfo.tankIndex).oil)
      {
         if (!this.server.IsRoomReady())
         {
            this.server.RequestReady();
         }
         else
         {
            this.server.CancelReady();
         }
      }
      else if (!CharacterMessageBox.IsActive())
      {
         CharacterMessageBox.instance.Active(StringTable.instance.GetString("notEnoughOilOnStart"));
      }
   }

   private void RequestAutoStart()
   {
      this.server.RequestAutoStart();
   }

   /// <summary>
   /// With the create-room menu open, this only closes it. Otherwise it cancels matching or leaves
   /// the room, closes tutorials and pop-ups, clears the skill choice and goes back to factory
   /// music. Both paths rebuild the menu and reset the play type.
   /// </summary>
   public void RequestLeaveRoom()
   {
      if (this.isShowCreateRoomMenu)
      {
         this.isShowCreateRoomMenu = false;
      }
      else
      {
         if (this.server.IsMatching())
         {
            this.server.CancelMatch();
         }
         else if (this.server.IsRoom())
         {
            this.server.LeaveRoom();
         }
         FactoryUICommand.instance.CloseAlreadyOpenTutorial();
         this.isShowSelectActiveSkill = false;
         this.isShowUserSlotOption = false;
         this.serverData.selectSkill = -1;
         BgmManager.instance.PlayFactoryBgm();
      }
      this.UpdateMenu();
      this.currentPlayType = Server.PlayType.PT_NONE;
   }

   /// <summary>
   /// Players are banned by host id and AI slots removed by slot index; open slots do nothing. The
   /// option menu closes in every case.
   /// </summary>
   public void RoomSlotOptionBan()
   {
      switch (this.ui.room.playerSlots[this.selectedUserSlotIndex].state)
      {
         case Defined.SlotState.SS_PLAYER:
            this.server.RequestBanPlayer(this.ui.room.playerSlots[this.selectedUserSlotIndex].member.hostID);
            break;
         case Defined.SlotState.SS_AI:
            this.server.RequestDeleteAIPlayer(this.selectedUserSlotIndex);
            break;
      }
      this.isShowUserSlotOption = false;
   }

   public void RoomSlotOptionAddFriend()
   {
      if (this.ui.room.playerSlots[this.selectedUserSlotIndex].state == Defined.SlotState.SS_PLAYER)
      {
         // The friend request uses the name shown in the slot.
         Server.instance.RequestAddFriend(this.ui.room.playerSlots[this.selectedUserSlotIndex].member.userName.text, 0);
      }
      this.isShowUserSlotOption = false;
   }

   public void RoomSlotOptionAddAI()
   {
      // AI can be added only to an open slot in team mode.
      if (this.currentPlayType == Server.PlayType.PT_Team4 && this.ui.room.playerSlots[this.selectedUserSlotIndex].state == Defined.SlotState.SS_OPEN)
      {
         this.server.RequestAddAIPlayer(this.selectedUserSlotIndex);
      }
      this.isShowUserSlotOption = false;
   }

   /// <summary>
   /// Asks for fresh friend data; isShowInviteList lets UpdatePlayerInviteList open the invite menu
   /// when it arrives.
   /// </summary>
   public void RoomSlotOptionInviteFriend()
   {
      this.server.RequestUpdateFriendInfo();
      this.isShowInviteList = true;
      this.isShowUserSlotOption = false;
   }

   public void RoomSlotOptionQuit()
   {
      this.isShowUserSlotOption = false;
   }

   public void RoomPlayerInviteQuit()
   {
      this.isShowPlayerInviteMenu = false;
   }

   /// <summary>
   /// Needs a valid tank and enough oil for it. It then shows the room root with only its "Frame",
   /// "CreateRoomMenu" and "Back" children, which make up the mode picker. Without enough oil it
   /// offers to open the oil shop.
   /// </summary>
   public void OpenCreateRoomMenu()
   {
      if (this.isShowCreateRoomMenu || this.isAnimationPlay)
      {
         return;
      }
      if (this.selectedTankIndex != -1 && this.selectedTankIndex < this.playerInfos.Count)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         TankTable.Item item = TankTable.instance.GetItem(playerInfo.tankIndex);
         if (this.serverData.oil >= item.oil)
         {
            this.CloseAlredyOpenWindow();
            this.isShowCreateRoomMenu = true;
            NGUITools.SetActive(this.ui.room.gameObject, true);
            for (int i = 0; i < this.ui.room.transform.childCount; i++)
            {
               UnityEngine.Transform child = this.ui.room.transform.GetChild(i);
               GameObject childObject = child.gameObject;
               NGUITools.SetActive(childObject, childObject.name == "Frame" || childObject.name == "CreateRoomMenu" || childObject.name == "Back");
            }
         }
         else if (!AlertYesNo.IsActive())
         {
            AlertYesNo.instance.Active(StringTable.instance.GetString("msgNotEnoughtOil"), delegate {
               AlertYesNo.instance.Inactive();
               this.SelectShopResourceMenuOil();
            });
         }
      }
   }

   /// <summary>
   /// Both paths send the match request, close the mode picker and re-enable every room child for
   /// the room view.
   /// </summary>
   private void CreateRoomMenu_Create()
   {
      this.RequestBattleStart(true);
      this.isShowCreateRoomMenu = false;
      this.SetChildActiveRoom();
   }

   private void CreateRoomMenu_Join()
   {
      this.RequestBattleStart(false);
      this.isShowCreateRoomMenu = false;
      this.SetChildActiveRoom();
   }

   private void SetChildActiveRoom()
   {
      for (int i = 0; i < this.ui.room.transform.childCount; i++)
      {
         UnityEngine.Transform child = this.ui.room.transform.GetChild(i);
         GameObject childObject = child.gameObject;
         NGUITools.SetActive(childObject, true);
      }
   }

   /// <summary>
   /// Each mode button sets currentPlayType before joining or creating, because RequestBattleStart
   /// passes it to RequestMatch.
   /// </summary>
   public void JoinTeam4()
   {
      this.currentPlayType = Server.PlayType.PT_Team4;
      this.CreateRoomMenu_Join();
   }

   public void CreateTeam4()
   {
      this.currentPlayType = Server.PlayType.PT_Team4;
      this.CreateRoomMenu_Create();
   }

   public void JoinFreeForAll()
   {
      this.currentPlayType = Server.PlayType.PT_FreeForAll8;
      this.CreateRoomMenu_Join();
   }

   public void CreateFreeForAll()
   {
      this.currentPlayType = Server.PlayType.PT_FreeForAll8;
      this.CreateRoomMenu_Create();
   }

   public void JoinRaid()
   {
      this.currentPlayType = Server.PlayType.PT_RAID;
      this.CreateRoomMenu_Join();
   }

   public void CreateRaid()
   {
      this.currentPlayType = Server.PlayType.PT_RAID;
      this.CreateRoomMenu_Create();
   }

   public void JoinCampain()
   {
      this.currentPlayType = Server.PlayType.PT_Campain;
      this.CreateRoomMenu_Join();
   }

   public void CreateCampain()
   {
      this.currentPlayType = Server.PlayType.PT_Campain;
      this.CreateRoomMenu_Create();
   }

   public void JoinInviteGame()
   {
      this.ReqeustUpdateInviteRoomInfo();
   }

   /// <summary>
   /// Ignored during effects. It needs the selected tank to be owned and remembers it as lastTank,
   /// so InitSelectTank picks it again next time.
   /// </summary>
   private void RequestBattleStart(bool isCreateRoom)
   {
      if (this.isAnimationPlay)
      {
         return;
      }
      this.CloseAlreadyOpenTutorial();
      if (this.selectedTankIndex != -1)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         if (tankInfo != null)
         {
            this.serverData.lastTank = playerInfo.tankIndex;
            this.server.RequestMatch(playerInfo.tankIndex, this.currentPlayType, isCreateRoom);
            BgmManager.instance.PlayLobbyBgm();
         }
      }
   }

   /// <summary>
   /// When the app is paused while in a room, it leaves the room through the normal leave path.
   /// </summary>
   private void OnApplicationPause(bool pauseStatus)
   {
      if (pauseStatus)
      {
         if (this.server.IsRoom())
         {
            this.RequestLeaveRoom();
         }
      }
   }

   /// <summary>
   /// Sends one repair for an owned tank below 100 durability when gold covers the price.
   /// isSendedQuickRepair blocks repeats until UpdateTankEffect(3).
   /// </summary>
   public void QuickRepair()
   {
      if (this.selectedTankIndex != -1 && !this.isSendedQuickRepair)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         if (tankInfo != null && tankInfo.durability < 100)
         {
            int repairPrice = TankTable.instance.GetRepairPrice(playerInfo.data, tankInfo.durability);
            if (ServerData.instance.gold >= repairPrice)
            {
               this.server.TankRepair(playerInfo.tankIndex);
               this.isSendedQuickRepair = true;
            }
         }
      }
   }

   /// <summary>
   /// Shows the repair price, durability percent and a bar at durability / 100 for the selected
   /// owned tank.
   /// </summary>
   private void UpdateQuickRepair()
   {
      if (this.selectedTankIndex >= 0 && this.selectedTankIndex < this.playerInfos.Count)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         if (tankInfo != null)
         {
            int repairPrice = TankTable.instance.GetRepairPrice(playerInfo.data, tankInfo.durability);
            this.ui.room.quickRepair.price.text = repairPrice.ToString();
            this.ui.room.quickRepair.persent.text = tankInfo.durability.ToString();
            this.ui.room.quickRepair.bar.value = tankInfo.durability / 100f;
         }
      }
   }

   public void UpdateAIRank(int aiRank)
   {
      // The server's AI rank number is shown through the TankRank enum name.
      this.ui.room.aiRank.text = ((Defined.TankRank)aiRank).ToString();
   }

   /// <summary>
   /// Leader only. In campaign mode the chosen letter must be allowed by the map's row, and a
   /// missing row rejects it. The letter is stored as a number, G 0 up to B 5, and sent to the
   /// server. Awake_Room and UpdateAIRank turn numbers back into names through TankRank, so this
   /// mapping must agree with that enum.
   /// </summary>
   public void ChagneAIRank()
   {
      if (!this.server.IsConnect() || !this.server.IsLeader())
      {
         return;
      }
      bool rankAllowed = false;
      if (this.server.currentPlayType == Server.PlayType.PT_Campain)
      {
         CampainInfoTable.Item item = CampainInfoTable.instance.GetItem(this.server.mapIndex);
         if (item != null)
         {
            string rank = UIPopupList.current.value;
            if (rank != null)
            {
               if (!(rank == "B"))
               {
                  if (!(rank == "C"))
                  {
                     if (!(rank == "D"))
                     {
                        if (!(rank == "E"))
                        {
                           if (!(rank == "F"))
                           {
                              if (rank == "G")
                              {
                                 rankAllowed = item.rankG;
                              }
                           }
                           else
                           {
                              rankAllowed = item.rankF;
                           }
                        }
                        else
                        {
                           rankAllowed = item.rankE;
                        }
                     }
                     else
                     {
                        rankAllowed = item.rankD;
                     }
                  }
                  else
                  {
                     rankAllowed = item.rankC;
                  }
               }
               else
               {
                  rankAllowed = item.rankB;
               }
            }
         }
      }
      else
      {
         rankAllowed = true;
      }
      if (rankAllowed)
      {
         string rank = UIPopupList.current.value;
         if (rank != null)
         {
            if (!(rank == "B"))
            {
               if (!(rank == "C"))
               {
                  if (!(rank == "D"))
                  {
                     if (!(rank == "E"))
                     {
                        if (!(rank == "F"))
                        {
                           if (rank == "G")
                           {
                              this.server.aiRank = 0;
                           }
                        }
                        else
                        {
                           this.server.aiRank = 1;
                        }
                     }
                     else
                     {
                        this.server.aiRank = 2;
                     }
                  }
                  else
                  {
                     this.server.aiRank = 3;
                  }
               }
               else
               {
                  this.server.aiRank = 4;
               }
            }
            else
            {
               this.server.aiRank = 5;
            }
         }
         this.server.ChangeAIRank(this.server.aiRank);
         this.ui.room.aiRank.SetCurrentSelection();
      }
   }

   /// <summary>
   /// A null friend only closes the invite menu; otherwise it sends the invite by friend id and
   /// shows a confirmation.
   /// </summary>
   public void RequestInvitePlayer(Defined.FriendInfo info)
   {
      if (info != null)
      {
         this.server.ReqeustPlayerInvite(info.FID);
         if (!CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("inviteMsg"));
         }
      }
      this.isShowPlayerInviteMenu = false;
   }

   private void ReqeustUpdateInviteRoomInfo()
   {
      this.server.RequestUpdateInviteRoomInfo();
   }

   /// <summary>
   /// Called with invite room data. It refreshes the list, opens the menu and clears both the alarm
   /// and the new-invite flag.
   /// </summary>
   public void UpdateInviteRoomInfo()
   {
      this.ui.room.inviteRoom.list.UpdateList();
      this.isShowInviteRoomMenu = true;
      this.isShowInviteAlram = false;
      this.serverData.isNewInviteGame = false;
   }

   /// <summary>
   /// Joining an invite needs an owned selected tank, which is remembered as lastTank. The menu
   /// closes either way.
   /// </summary>
   public void SelectInviteRoom(Defined.InviteInfo info)
   {
      if (this.selectedTankIndex != -1)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         if (tankInfo != null)
         {
            this.serverData.lastTank = playerInfo.tankIndex;
            this.server.AcceptInvite(info.roomID, playerInfo.tankIndex);
            BgmManager.instance.PlayLobbyBgm();
         }
      }
      this.isShowInviteRoomMenu = false;
   }

   public void QuitInviteRoomListMenu()
   {
      this.isShowInviteRoomMenu = false;
   }

   /// <summary>
   /// Opens the on-screen keyboard only in a room; Update_Room sends the text when the keyboard
   /// finishes.
   /// </summary>
   public void OnClickRoomChatButton()
   {
      if (this.server.IsRoom())
      {
         this.isChatInput = true;
         this.keyboard = TouchScreenKeyboard.Open(string.Empty);
      }
   }

   private void Awake_Shop()
   {
      this.CreateShopResource();
   }

   private void Start_Shop()
   {
   }

   /// <summary>
   /// Fills the category lists and builds a pool of row buttons big enough for the largest one.
   /// Items are laid out in groups of six: three buttons, each with one item on top and the item
   /// three places later below. Rows = max / 6 * 3 + min(max % 6, 3). With 8 items: 3 + 2 = 5
   /// buttons.
   /// </summary>
   private void CreateShopResource()
   {
      this.shopResources.Add(FactoryUICommand.ShopToggleCategory.PACKAGE, ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.PACKAGE));
      this.shopResources.Add(FactoryUICommand.ShopToggleCategory.GEM, ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.GEM));
      this.shopResources.Add(FactoryUICommand.ShopToggleCategory.GOLD, ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.GOLD));
      this.shopResources.Add(FactoryUICommand.ShopToggleCategory.OIL, ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.OIL));
      this.shopResources.Add(FactoryUICommand.ShopToggleCategory.METAL, ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.COPPER));
      this.shopResources[FactoryUICommand.ShopToggleCategory.METAL].AddRange(ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.IRON));
      this.shopResources[FactoryUICommand.ShopToggleCategory.METAL].AddRange(ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.ALUMINIUM));
      this.shopResources[FactoryUICommand.ShopToggleCategory.METAL].AddRange(ShopResourceTable.instance.GetItems(Defined.ShopResourcePage.TITANIUM));
      int maxCount = 0;
      if (maxCount < this.shopResources[FactoryUICommand.ShopToggleCategory.PACKAGE].Count)
      {
         maxCount = this.shopResources[FactoryUICommand.ShopToggleCategory.PACKAGE].Count;
      }
      if (maxCount < this.shopResources[FactoryUICommand.ShopToggleCategory.GEM].Count)
      {
         maxCount = this.shopResources[FactoryUICommand.ShopToggleCategory.GEM].Count;
      }
      if (maxCount < this.shopResources[FactoryUICommand.ShopToggleCategory.GOLD].Count)
      {
         maxCount = this.shopResources[FactoryUICommand.ShopToggleCategory.GOLD].Count;
      }
      if (maxCount < this.shopResources[FactoryUICommand.ShopToggleCategory.OIL].Count)
      {
         maxCount = this.shopResources[FactoryUICommand.ShopToggleCategory.OIL].Count;
      }
      if (maxCount < this.shopResources[FactoryUICommand.ShopToggleCategory.METAL].Count)
      {
         maxCount = this.shopResources[FactoryUICommand.ShopToggleCategory.METAL].Count;
      }
      int buttonCount = maxCount / 6 * 3 + Mathf.Min(maxCount % 6, 3);
      for (int i = 0; i < buttonCount; i++)
      {
         UIInterfaceShopItemButton button = UnityEngine.Object.Instantiate(this.ui.shop.list.sample) as UIInterfaceShopItemButton;
         button.transform.parent = this.ui.shop.list.grid.transform;
         button.transform.localPosition = Vector3.zero;
         button.transform.localRotation = Quaternion.identity;
         button.transform.localScale = Vector3.one;
         this.shopItems.Add(button);
      }
      this.ui.shop.list.Reposition();
   }

   /// <summary>
   /// Redraws the shop for cShopToggleCategory, bracketed by start and end billing debug calls. It
   /// opens the shop, checks the matching toggle, decides which buttons and bottom slots are used,
   /// then fills every slot from the category list.
   /// </summary>
   public void UpdateShopResource() {
      System.Random rd = new System.Random();

      BillingDebugIdentifier = rd.Next(10000);

      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "UpdateShopResource", "() start", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString());

      if (!NGUITools.GetActive(this.ui.shop.gameObject))
         NGUITools.SetActive(this.ui.shop.gameObject, true);

      for (int i = 0; i < this.ui.shop.toggles.Length; i++)
      {
         if (this.ui.shop.toggles[i].category == this.cShopToggleCategory)
         {
            this.ui.shop.toggles[i].toggle.value = true;
            break;
         }
      }
      List<ShopResourceTable.Item> list = this.shopResources[this.cShopToggleCategory];
      this.categoryItems.Clear();
      int itemSlot = 0;
      // Same row formula as CreateShopResource, applied to the current category only.
      int rowCount = list.Count / 6 * 3 + Mathf.Min(list.Count % 6, 3);
      for (int j = 0; j < this.shopItems.Count; j++)
      {
         bool active = j < rowCount;
         NGUITools.SetActive(this.shopItems[j].gameObject, active);
         if (active)
         {
            // Slot numbers run 0, 1, 2, jump to 6, 7, 8, and so on, each paired with a bottom slot
            // 3 higher. With 8 items, buttons 0-2 hold 0-2 over 3-5 and buttons 3-4 hold 6-7;
            // their bottom slots 9 and 10 stay hidden. The keys end up 0 to count - 1 without
            // gaps.
            this.categoryItems.Add(itemSlot, this.shopItems[j].items[0]);
            if (itemSlot + 3 < list.Count)
            {
               this.categoryItems.Add(itemSlot + 3, this.shopItems[j].items[1]);
            }
            else
            {
               NGUITools.SetActive(this.shopItems[j].items[1].widget.gameObject, false);
            }
            itemSlot++;
            if (itemSlot % 3 == 0)
            {
               itemSlot += 3;
            }
         }
      }
      // Resource pages show icon, amount and price. Gem prices come from GemPriceTable through the
      // "gemPrice" format; other pages use the table price. Packages instead get sold-out state
      // and a banner sprite chosen by their package index.
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.PACKAGE)
      {
         for (int k = 0; k < this.categoryItems.Count; k++)
         {
            NGUITools.SetActive(this.categoryItems[k].widget.gameObject, true);
            this.categoryItems[k].image.spriteName = Shared.GetShopResourceImage(list[k].page);
            this.categoryItems[k].value.text = "x" + list[k].value;
            this.categoryItems[k].priceType.spriteName = Shared.GetShopResourcePriceType(list[k].priceType);
            if (this.cShopToggleCategory == FactoryUICommand.ShopToggleCategory.GEM)
            {
               this.ui.shop.notice.text = StringTable.instance.GetString("shopNotice");
               this.categoryItems[k].price.text = string.Format(StringTable.instance.GetString("gemPrice"), GemPriceTable.instance.GetItem(list[k].index).value);
            }
            else
            {
               this.categoryItems[k].price.text = list[k].price.ToString();
               this.ui.shop.notice.text = string.Empty;
            }
            this.categoryItems[k].SetHot(list[k].isHot);
            this.categoryItems[k].SetSoldOut(false);
            this.categoryItems[k].NoPackage();
            this.categoryItems[k].productIndex = list[k].index;
         }
      }
      else
      {
         for (int l = 0; l < this.categoryItems.Count; l++)
         {
            NGUITools.SetActive(this.categoryItems[l].widget.gameObject, true);
            this.categoryItems[l].priceType.spriteName = Shared.GetShopResourcePriceType(list[l].priceType);
            this.ui.shop.notice.text = StringTable.instance.GetString("shopNotice");
            this.categoryItems[l].price.text = string.Format(StringTable.instance.GetString("gemPrice"), GemPriceTable.instance.GetItem(list[l].index).value);
            this.categoryItems[l].SetHot(list[l].isHot);
            // The starter kit and the oil cap package show sold out from their own ServerData
            // flags; the premium service is never shown sold out.
            if (list[l].index == Shared.PACKAGE_STARTER_KIT)
            {
               this.categoryItems[l].SetSoldOut(this.serverData.isBuyStarterKit);
               this.categoryItems[l].Package("in_startkit");
            }
            else if (list[l].index == Shared.PACKAGE_PREMIUM_SERVICE)
            {
               this.categoryItems[l].SetSoldOut(false);
               this.categoryItems[l].Package("in_30day");
            }
            else if (list[l].index == Shared.PACKAGE_OIL_MAX_10)
            {
               this.categoryItems[l].SetSoldOut(this.serverData.isBuyOilMax10);
               this.categoryItems[l].Package("in_oil10");
            }
            else
            {
               this.categoryItems[l].SetSoldOut(this.serverData.IsBoughtTankPackage(list[l].index));
               if (Shared.PACKAGE_TANK_E100 == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_e100");
               }
               else if (Shared.PACKAGE_TANK_TIGER_007 == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_tiger007");
               }
               else if (Shared.PACKAGE_TANK_CHIRI == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_type5");
               }
               else if (Shared.PACKAGE_TANK_LEOPARD == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_leopard");
               }
               else if (Shared.PACKAGE_TANK_M4A3E8_KOREA == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_m4a3e8_korea");
               }
               else if (Shared.PACKAGE_TANK_T26E4 == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_t26e4");
               }
               else if (Shared.PACKAGE_TANK_T34US == list[l].index)
               {
                  this.categoryItems[l].Package("in_package_t34us");
               }
            }
            this.categoryItems[l].productIndex = list[l].index;
         }
      }
      // Resets the scroll spring to x -280 so every redraw starts at the left end.
      this.ui.shop.list.spring.target.x = -280f;
      this.ui.shop.list.Reposition();

      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "UpdateShopResource", "() end", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString());
   }

   /// <summary>
   /// These selectors skip the rebuild when their category is already shown. CloseAlredyOpenWindow
   /// hides the shop, and UpdateShopResource opens it again.
   /// </summary>
   public void SelectShopResourceMenuGem()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.GEM)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.GEM;
         this.UpdateShopResource();
      }
   }

   public void SelectShopResourceMenuGold()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.GOLD)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.GOLD;
         this.UpdateShopResource();
      }
   }

   public void SelectShopResourceMenuOil()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.OIL)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.OIL;
         this.UpdateShopResource();
      }
   }

   /// <summary>
   /// All four metal selectors open the same combined METAL page.
   /// </summary>
   public void SelectShopResourceMenuIron()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.METAL)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.METAL;
         this.UpdateShopResource();
      }
   }

   public void SelectShopResourceMenuCopper()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.METAL)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.METAL;
         this.UpdateShopResource();
      }
   }

   public void SelectShopResourceMenuAluminum()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.METAL)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.METAL;
         this.UpdateShopResource();
      }
   }

   public void SelectShopResourceMenuTitanium()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.METAL)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.METAL;
         this.UpdateShopResource();
      }
   }

   public void SelectShopResourceMenuPackage()
   {
      if (this.cShopToggleCategory != FactoryUICommand.ShopToggleCategory.PACKAGE)
      {
         this.CloseAlredyOpenWindow();
         this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.PACKAGE;
         this.UpdateShopResource();
      }
   }

   /// <summary>
   /// Opening the shop always starts on the package page.
   /// </summary>
   public void OpenShopResource()
   {
      this.CloseAlredyOpenWindow();
      NGUITools.SetActive(this.ui.shop.gameObject, true);
      this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.PACKAGE;
      this.UpdateShopResource();
   }

   /// <summary>
   /// Resetting to NONE lets the next category selector rebuild even for the category that was last
   /// shown.
   /// </summary>
   public void QuitShopResource()
   {
      this.cShopToggleCategory = FactoryUICommand.ShopToggleCategory.NONE;
      NGUITools.SetActive(this.ui.shop.gameObject, false);
      this.UpdateMenu();
   }

   /// <summary>
   /// Compares the player's gems with the item price, cast to int.
   /// </summary>
   public bool IsEnableBuyByGem(ShopResourceTable.Item item)
   {
      return this.serverData.cash >= (int)item.price;
   }

   public void RequestShopResourceCommand()
   {
   }

   /// <summary>
   /// Handles a click on a shop slot for the current category. On the gem page the store slot is
   /// index % 10 - 1, so index 13 gives slot 2, and only slots 0 to 4 start a purchase. Packages
   /// not yet bought spawn the package prefab and pass it the index. Other pages confirm and buy
   /// with gems.
   /// </summary>
   public void RequestShopResourceCommandIndex(int index) {
      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequestShopResourceCommandIndex", "() start", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + index.ToString() + "   " + cShopToggleCategory.ToString());


      if (this.cShopToggleCategory == FactoryUICommand.ShopToggleCategory.GEM)
      {
         int num = index % 10 - 1;
         if (num >= 0 && num < 5)
         {
            Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequestShopResourceCommandIndex", "before GoogleBilling.Purchase(scope);", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + num.ToString());

            GoogleBilling.Purchase(num);

            Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequestShopResourceCommandIndex", "after GoogleBilling.Purchase(scope);", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + num.ToString());

         }
      }
      else if (this.cShopToggleCategory == FactoryUICommand.ShopToggleCategory.PACKAGE)
      {
         if (!this.serverData.IsBoughtTankPackage(index))
         {
            GameObject gameObject = UnityEngine.Object.Instantiate(Shared.package) as GameObject;
            // The prefab receives the index through SendMessage, so it needs a "SetPackage" method
            // that accepts an int.
            gameObject.SendMessage("SetPackage", index);
         }
      }
      else
      {
         ShopResourceTable.Item item = ShopResourceTable.instance.GetItem(index);
         bool flag = this.IsEnableBuyByGem(item);
         if (flag && !AlertYesNo.IsActive())
         {
            string message = StringTable.instance.GetString("itemBuyString");
            AlertYesNo.instance.Active(message, delegate {
               // Gem-priced items go to the server with an empty order id.
               this.RequesBuyItemToServer(index, string.Empty);
               AlertYesNo.instance.Inactive();
            });
         }
         else if (!CharacterMessageBox.IsActive())
         {
            CharacterMessageBox.instance.Active(StringTable.instance.GetString("msgNotEnoughtGem"));
         }
      }
      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequestShopResourceCommandIndex", "() end", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + index.ToString() + "   " + cShopToggleCategory.ToString());


   }

   /// <summary>
   /// Forwards a store receipt to the server for checking, only when the server accepts commands,
   /// with debug logs before and after.
   /// </summary>
   public void RequestPurchaseVerification(string purchaseData, string signature, int indexPublicKey)
   {
      if (!this.server.IsCommandAble())
      {
         return;
      }

      DateTime GetPurchaseSucessTimestamp = DateTime.Now;

      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequestPurchaseVerification", "before RequestPurchaseVerification()", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + purchaseData + "   " + signature + "   " + indexPublicKey.ToString());

      this.server.RequestPurchaseVerification(purchaseData, signature, indexPublicKey);

      DateTime RequestPurchaseVerificationTimestamp = DateTime.Now;


      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequestPurchaseVerification", "after RequestPurchaseVerification()", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + purchaseData + "   " + signature + "   " + indexPublicKey.ToString());


   }

   /// <summary>
   /// Asks the server for a shop product, only when it accepts commands. Store purchases pass their
   /// order id; gem purchases pass an empty one.
   /// </summary>
   public void RequesBuyItemToServer(int productIndex, string ordID = "")
   {
      if (!this.server.IsCommandAble())
      {
         return;
      }

      DateTime requesBuyItemToServerTimestamp = DateTime.Now;
      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequesBuyItemToServer", "before RequestShopResource()", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + productIndex.ToString() + "   " + ordID);


      this.server.RequestShopResource(productIndex, ordID);

      DateTime RequestShopResourceTimestamp = DateTime.Now;
      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "RequesBuyItemToServer", "after RequestShopResource()", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + productIndex.ToString() + "   " + ordID);



   }

   /// <summary>
   /// The package entry points below pass their fixed package id, or the given tank package id, to
   /// BuyPackage with the store order id.
   /// </summary>
   public void RequestBuyStarterKit(string orderId)
   {

      this.BuyPackage(Shared.PACKAGE_STARTER_KIT, orderId);
   }

   public void RequestBuyPremiumService(string orderId)
   {
      this.BuyPackage(Shared.PACKAGE_PREMIUM_SERVICE, orderId);
   }

   public void RequestBuyOilMax10(string orderId)
   {
      this.BuyPackage(Shared.PACKAGE_OIL_MAX_10, orderId);
   }

   public void ReqeustBuyTankPackage(int tank, string orderId)
   {
      this.BuyPackage(tank, orderId);
   }

   /// <summary>
   /// Asks the server to grant a package, only when it accepts commands, with debug logs before and
   /// after.
   /// </summary>
   private void BuyPackage(int product, string orderId)
   {
      UnityEngine.Debug.Log(product);
      if (!this.server.IsCommandAble())
      {
         return;
      }

      DateTime buyPackageTimestamp = DateTime.Now;

      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "BuyPackage", "before RequestBuyPackage()", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + product.ToString() + "   " + orderId);


      this.server.RequestBuyPackage(product, orderId);

      DateTime RequestBuyPackageTimestamp = DateTime.Now;
      Server.instance.RequestBillingDebug("FactoryUICommand_Shop.cs", "BuyPackage", "after RequestBuyPackage()", DateTime.Now.ToString("o"), BillingDebugIdentifier.ToString() + " " + product.ToString() + "   " + orderId);


   }

   public void Awake_SocialMailbox()
   {
   }

   public void Start_SocialMailbox()
   {
   }

   public void RefreshPageMailbox()
   {
   }

   public void OnBtnLeftSocialMailbox()
   {
      this.RefreshPageMailbox();
   }

   public void OnBtnRightSocialMailbox()
   {
      this.RefreshPageMailbox();
   }

   public void Awake_SocialRanking()
   {
   }

   /// <summary>
   /// Clears the player's own rank row until the server sends the real one.
   /// </summary>
   public void Start_SocialRanking()
   {
      this.SetMyRank(0, "", 0, 0);
   }

   /// <summary>
   /// Clears the rows, remembers the page and asks for it; the rows are filled when SetRank is
   /// called with the reply.
   /// </summary>
   public void OnPage(int index)
   {
      this.RefreshPage();
      this.currentPageRanking = index;
      Server.instance.RequestRanking(index);
   }

   /// <summary>
   /// Page -1 asks for the player's own rank.
   /// </summary>
   public void OnPageMyRank()
   {
      Server.instance.RequestRanking(-1);
   }

   /// <summary>
   /// Blanks all ten ranking rows, so ui.social.ranking.items needs at least ten entries.
   /// </summary>
   public void RefreshPage()
   {
      for (int i = 0; i < 10; i++)
      {
         this.SetRank(i, 0, string.Empty, 0, 0, 0, 0);
      }
   }

   /// <summary>
   /// Pages left, stopping at page 0.
   /// </summary>
   public void OnBtnLeftSocial()
   {
      this.RefreshPage();
      this.currentPageRanking--;
      if (this.currentPageRanking < 0)
      {
         this.currentPageRanking = 0;
      }
      Server.instance.RequestRanking(this.currentPageRanking);
   }

   /// <summary>
   /// Pages right. When SetLastPage last reported a value below 10, the request goes to page 0
   /// instead.
   /// </summary>
   public void OnBtnRightSocial()
   {
      this.RefreshPage();
      this.currentPageRanking++;
      if (this.numOfLastListRanking < 10)
      {
         this.currentPageRanking = 0;
      }
      Server.instance.RequestRanking(this.currentPageRanking);
   }

   /// <summary>
   /// Fills one ranking row; a typeCard of 0 means no portrait.
   /// </summary>
   public void SetRank(int index, int rank, string name, int score, int typeCard, int visible, int buddy)
   {
      string spriteName;
      if (typeCard != 0)
      {
         spriteName = Shared.GetRankingCharacter(typeCard, (1).ToString());
      }
      else
      {
         spriteName = string.Empty;
      }
      this.ui.social.ranking.items[index].Set(rank, name, score, spriteName, visible, buddy, null);
   }

   public void SetMyRank(int rank, string name, int score, int typeCard)
   {
      string spriteName;
      if (typeCard != 0)
      {
         spriteName = Shared.GetRankingCharacter(typeCard, (1).ToString());
      }
      else
      {
         spriteName = string.Empty;
      }
      this.ui.social.ranking.me.Set(rank, name, score, spriteName);
   }

   /// <summary>
   /// Stores the last-list value from the server for OnBtnRightSocial.
   /// </summary>
   public void SetLastPage(int index)
   {
      this.numOfLastListRanking = index;
      Debug.Log("Last:" + index);
   }

   private void Awake_TankState()
   {
      this.CreatePlayerTank();
   }

   /// <summary>
   /// Picks the starting tank, fills its stats, moves its model onto the spot, then applies owned
   /// and locked visuals to every tank.
   /// </summary>
   private void Start_TankState()
   {
      this.InitSelectTank();
      this.UpdatePlayerTankInfo();
      this.UpdatePlayerTankList();
      this.UpdateServerTank();
   }

   /// <summary>
   /// On the first frame only, hides the lock icon of unowned tanks whose rank the player has
   /// reached.
   /// </summary>
   private void Update_TankState()
   {
      if (this.isFirstLoop)
      {
         foreach (FactoryUICommand.PlayerInfo current in this.playerInfos)
         {
            if (current.info == null && current.data.rank <= this.serverData.tankRank)
            {
               NGUITools.SetActive(current.uiListItem.locked.gameObject, false);
            }
         }
      }
   }

   /// <summary>
   /// Selects the first tank by default, or the one stored as lastTank if it is still in the list.
   /// </summary>
   private void InitSelectTank()
   {
      if (this.playerInfos.Count > 0)
      {
         this.selectedTankIndex = 0;
         for (int i = 0; i < this.playerInfos.Count; i++)
         {
            FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[i];
            if (playerInfo.tankIndex == this.serverData.lastTank)
            {
               this.selectedTankIndex = i;
               break;
            }
         }
      }
   }

   /// <summary>
   /// Restores the highlight on the selected tank when the tank menu reopens.
   /// </summary>
   private void InitTankListInterface()
   {
      if (this.selectedTankIndex != -1 && this.selectedTankIndex < this.playerInfos.Count)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         playerInfo.uiListItem.Selected();
      }
   }

   /// <summary>
   /// Builds one entry per tank table row that is not a MONSTER. Each entry loads the model from
   /// Resources at "Model/" plus the type name, parks it at the blind spot and creates a list item
   /// named with its two-digit position. Owned tanks are linked to their server data.
   /// </summary>
   private void CreatePlayerTank()
   {
      int listIndex = 0;
      foreach (TankTable.Item current in TankTable.instance.items)
      {
         if (current.buyType != Defined.TankBuyType.MONSTER)
         {
            FactoryUICommand.PlayerInfo playerInfo = new FactoryUICommand.PlayerInfo();
            playerInfo.tankIndex = current.index;
            GameObject model = UnityEngine.Object.Instantiate(Resources.Load("Model/" + current.type, typeof(GameObject))) as GameObject;
            // The model is named after the tank index, not the list position.
            model.name = current.index.ToString();
            model.transform.parent = this.blindSpotTrans;
            model.transform.localPosition = Vector3.zero;
            playerInfo.model = model.transform;
            UIInterfaceFactoryTankListItem listItem = UnityEngine.Object.Instantiate(this.ui.tankState.list.sample) as UIInterfaceFactoryTankListItem;
            NGUITools.SetActive(listItem.gameObject, true);
            listItem.gameObject.name = listIndex.ToString("D2");
            listItem.item.name = current.type;
            listItem.transform.parent = this.ui.tankState.list.grid.transform;
            listItem.transform.localPosition = Vector3.zero;
            listItem.transform.localRotation = Quaternion.identity;
            listItem.transform.localScale = Vector3.one;
            listItem.tankName.text = StringTable.instance.GetString(current.type);
            listItem.oilCount.text = current.oil.ToString();
            listItem.flag.spriteName = NationTable.instance.GetItem(current.nation).image;
            listItem.rank.spriteName = ("tanklist_rank_" + current.rank).ToLower();
            playerInfo.uiListItem = listItem;
            playerInfo.data = current;
            foreach (Defined.TankInfo tankInfo in this.serverData.tanks)
            {
               if (tankInfo.type == current.index)
               {
                  playerInfo.info = tankInfo;
                  break;
               }
            }
            this.playerInfos.Add(playerInfo);
            listIndex++;
         }
      }
      this.ui.tankState.list.Reposition();
   }

   /// <summary>
   /// Fills the tank panel for the selected tank with the same status formula as the lab, without a
   /// preview. Owned tanks show durability and repair cost. Unowned gold or gem tanks show a buy
   /// offer once the player's rank allows; other unowned tanks show a notice.
   /// </summary>
   private void UpdatePlayerTankInfo()
   {
      if (this.selectedTankIndex != -1 && this.playerInfos.Count > this.selectedTankIndex)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         TankTable.Item item = TankTable.instance.GetItem(playerInfo.tankIndex);
         Defined.Status status = TankStatusTable.instance.GetItem(playerInfo.tankIndex).status.Copy();
         if (tankInfo != null)
         {
            foreach (Defined.TankReinforce reinforce in tankInfo.reinforces)
            {
               Defined.Status reinforceStatus = ReinforceTable.instance.GetStatus(playerInfo.tankIndex, ReinforcePartTable.instance.GetItem(reinforce.index).type);
               for (int i = 0; i < reinforce.level - 1; i++)
               {
                  status += reinforceStatus;
               }
            }
            if (tankInfo.crewID != Guid.Empty)
            {
               Defined.CardInfo cardInfo = this.serverData.cards.Find((Defined.CardInfo cCard) => cCard.guid == tankInfo.crewID);
               if (cardInfo != null)
               {
                  foreach (Defined.CardEnchant enchant in cardInfo.enchants)
                  {
                     switch (enchant.type)
                     {
                        case 70001:
                           status.damage += (int)enchant.value;
                           break;
                        case 70002:
                           status.armour += (int)enchant.value;
                           break;
                        case 70003:
                           status.maxHP += (int)enchant.value;
                           break;
                        case 70004:
                           status.moveSpeed += enchant.value;
                           break;
                        case 70005:
                           status.rotateSpeed += enchant.value;
                           break;
                        case 70006:
                           status.turretSpeed += enchant.value;
                           break;
                        case 70007:
                           status.turretRange += enchant.value;
                           break;
                        case 70008:
                           status.elevationAngle += enchant.value;
                           break;
                        case 70009:
                           status.fireTime -= enchant.value;
                           status.fireTime = Mathf.Max(status.fireTime, GameOptionData.instance.MinFireTime);
                           break;
                     }
                  }
               }
            }
         }
         this.ui.tankState.tankName.text = StringTable.instance.GetString(item.type);
         this.ui.tankState.damage.text = status.damage + ((status.cartridge == 0) ? string.Empty : ("x" + status.cartridge));
         this.ui.tankState.armour.text = status.armour.ToString();
         this.ui.tankState.maxhp.text = status.maxHP.ToString();
         this.ui.tankState.mSpeed.text = status.moveSpeed.ToString();
         this.ui.tankState.rSpeed.text = status.rotateSpeed.ToString();
         this.ui.tankState.tSpeed.text = status.turretSpeed.ToString();
         this.ui.tankState.tRange.text = status.turretRange.ToString();
         this.ui.tankState.fireTime.text = status.fireTime.ToString();
         this.ui.tankState.radar.text = status.radarDistance.ToString();
         this.ui.tankState.radio.text = status.radioDistance.ToString();
         this.ui.tankState.sliders[0].value = status.damage / Shared.SLIDER_MAX_DAMAGE;
         this.ui.tankState.sliders[1].value = status.armour / Shared.SLIDER_MAX_ARMOUR;
         this.ui.tankState.sliders[2].value = status.maxHP / Shared.SLIDER_MAX_HP;
         this.ui.tankState.sliders[3].value = status.moveSpeed / Shared.SLIDER_MAX_MSPEED;
         this.ui.tankState.sliders[4].value = status.rotateSpeed / Shared.SLIDER_MAX_RSPEED;
         this.ui.tankState.sliders[5].value = status.turretSpeed / Shared.SLIDER_MAX_TSPEED;
         this.ui.tankState.sliders[6].value = status.turretRange / Shared.SLIDER_MAX_TRANGE;
         this.ui.tankState.sliders[7].value = status.fireTime / Shared.SLIDER_MAX_FIRETIME;
         this.ui.tankState.sliders[8].value = status.radarDistance / Shared.SLIDER_MAX_RADAR;
         this.ui.tankState.sliders[9].value = status.radioDistance / Shared.SLIDER_MAX_RADIO;
         NGUITools.SetActive(this.ui.tankState.durability.widget.gameObject, false);
         NGUITools.SetActive(this.ui.tankState.buyTank.widget.gameObject, false);
         NGUITools.SetActive(this.ui.tankState.buyNotice.widget.gameObject, false);
         if (tankInfo == null)
         {
            if (item.buyType == Defined.TankBuyType.NONE || item.buyType == Defined.TankBuyType.GEM)
            {
               if (playerInfo.data.rank <= this.serverData.tankRank)
               {
                  NGUITools.SetActive(this.ui.tankState.buyTank.widget.gameObject, true);
                  this.ui.tankState.buyTank.price.text = item.price.ToString();
                  this.ui.tankState.buyTank.tank.text = StringTable.instance.GetString(item.type);
                  if (item.buyType == Defined.TankBuyType.NONE)
                  {
                     this.ui.tankState.buyTank.coinImage.spriteName = "coin_gp";
                     this.ui.tankState.buyTank.price.color = Shared.goldColor;
                  }
                  else if (item.buyType == Defined.TankBuyType.GEM)
                  {
                     this.ui.tankState.buyTank.coinImage.spriteName = "coin_gem";
                     this.ui.tankState.buyTank.price.color = Shared.gemColor;
                  }
               }
               else
               {
                  NGUITools.SetActive(this.ui.tankState.buyNotice.widget.gameObject, true);
                  // The notice key is "buyType_" plus the enum member name, so each buy type needs
                  // a string under that key.
                  this.ui.tankState.buyNotice.notice.text = StringTable.instance.GetString("buyType_" + item.buyType);
               }
            }
            else
            {
               NGUITools.SetActive(this.ui.tankState.buyNotice.widget.gameObject, true);
               this.ui.tankState.buyNotice.notice.text = StringTable.instance.GetString("buyType_" + item.buyType);
            }
         }
         else
         {
            NGUITools.SetActive(this.ui.tankState.durability.widget.gameObject, true);
            this.ui.tankState.durability.durability.text = tankInfo.durability.ToString();
            // Durability is a percentage, so dividing by 100 gives the slider's 0..1 value.
            this.ui.tankState.durability.durabilitySlider.value = tankInfo.durability / 100f;
            // A full tank shows price 0 with the repair button disabled.
            if (tankInfo.durability >= 100)
            {
               this.ui.tankState.durability.durabilityPrice.text = "0";
               this.ui.tankState.durability.button.isEnabled = false;
            }
            else
            {
               int repairPrice = TankTable.instance.GetRepairPrice(item, tankInfo.durability);
               this.ui.tankState.durability.durabilityPrice.text = repairPrice.ToString();
               this.ui.tankState.durability.button.isEnabled = true;
            }
         }
         this.UpdateCrewSlot();
      }
   }

   /// <summary>
   /// Handler on a tank list item; the parent's two-digit name is the playerInfos index.
   /// Reselecting does nothing.
   /// </summary>
   public void SelectTankItem()
   {
      int listIndex = int.Parse(UIButton.current.transform.parent.name);
      if (this.selectedTankIndex != listIndex)
      {
         this.prevSelectedTankIndex = this.selectedTankIndex;
         this.selectedTankIndex = listIndex;
         this.UpdatePlayerTankList();
         this.UpdatePlayerTankInfo();
      }
   }

   /// <summary>
   /// Sends the previous model back to the blind spot and puts the selected one on the spot, 0.05
   /// units up with rotation reset. It refreshes the lock icons and moves the highlight.
   /// </summary>
   private void UpdatePlayerTankList()
   {
      if (this.selectedTankIndex != -1)
      {
         if (this.prevSelectedTankIndex != -1)
         {
            FactoryUICommand.PlayerInfo prevInfo = this.playerInfos[this.prevSelectedTankIndex];
            prevInfo.model.parent = this.blindSpotTrans;
            prevInfo.model.localPosition = Vector3.zero;
            prevInfo.uiListItem.Unselected();
         }
         FactoryUICommand.PlayerInfo selectedInfo = this.playerInfos[this.selectedTankIndex];
         selectedInfo.model.parent = this.spotTrans;
         selectedInfo.model.localPosition = new Vector3(0f, 0.05f, 0f);
         selectedInfo.model.localRotation = Quaternion.identity;
         foreach (FactoryUICommand.PlayerInfo current in this.playerInfos)
         {
            if (current.info == null && current.data.rank <= this.serverData.tankRank)
            {
               NGUITools.SetActive(current.uiListItem.locked.gameObject, false);
            }
         }
         selectedInfo.uiListItem.Selected();
      }
   }

   /// <summary>
   /// Applies server ownership to every tank. Owned models get the "Default" broadcast, the
   /// tanklist1 button sprites and their TankInfo; unowned ones get "Locked", the tanklist3 sprites
   /// and the lock icon. "UpdateImage" makes the button pick up its new sprites.
   /// </summary>
   private void UpdateServerTank()
   {
      foreach (FactoryUICommand.PlayerInfo current in this.playerInfos)
      {
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(current.tankIndex);
         if (tankInfo != null)
         {
            current.model.BroadcastMessage("Default");
            current.uiListItem.item.normalSprite = "tanklist1_btn";
            current.uiListItem.item.hoverSprite = "tanklist1_btn";
            current.uiListItem.item.pressedSprite = "tanklist1_btn_sel";
            current.uiListItem.item.gameObject.SendMessage("UpdateImage", SendMessageOptions.DontRequireReceiver);
            NGUITools.SetActive(current.uiListItem.locked.gameObject, false);
            // Only sets info for owned tanks; a tank that stops being owned keeps its earlier info
            // here.
            current.info = tankInfo;
         }
         else
         {
            current.model.BroadcastMessage("Locked");
            current.uiListItem.item.normalSprite = "tanklist3_btn";
            current.uiListItem.item.hoverSprite = "tanklist3_btn";
            current.uiListItem.item.pressedSprite = "tanklist3_btn_sel";
            current.uiListItem.item.gameObject.SendMessage("UpdateImage", SendMessageOptions.DontRequireReceiver);
            NGUITools.SetActive(current.uiListItem.locked.gameObject, true);
         }
      }
   }

   /// <summary>
   /// The tank panel's main button. For an owned tank it repairs if gold covers the price. For an
   /// unowned tank it buys with gems or gold, according to the tank's buy type.
   /// </summary>
   public void RequestTankCommand()
   {
      if (this.selectedTankIndex != -1)
      {
         FactoryUICommand.PlayerInfo playerInfo = this.playerInfos[this.selectedTankIndex];
         Defined.TankInfo tankInfo = this.serverData.GetTankInfo(playerInfo.tankIndex);
         if (tankInfo != null)
         {
            if (!this.isAnimationPlay)
            {
               int repairPrice = TankTable.instance.GetRepairPrice(playerInfo.data, tankInfo.durability);
               if (ServerData.instance.gold >= repairPrice)
               {
                  this.server.TankRepair(playerInfo.tankIndex);
               }
               else if (!CharacterMessageBox.IsActive())
               {
                  CharacterMessageBox.instance.Active(StringTable.instance.GetString("msgNotEnoughtGold"));
               }
            }
         }
         else
         {
            TankTable.Item item = TankTable.instance.GetItem(playerInfo.tankIndex);
            bool gem = item != null && item.buyType == Defined.TankBuyType.GEM;
            int money = gem ? this.serverData.cash : this.serverData.gold;
            if (item != null && money >= item.price)
            {
               this.server.TankPurchase(playerInfo.tankIndex);
            }
            else if (money < item.price && !CharacterMessageBox.IsActive())
            {
               CharacterMessageBox.instance.Active(StringTable.instance.GetString(gem ? "msgNotEnoughtGem" : "msgNotEnoughtGold"));
            }
         }
      }
   }

   /// <summary>
   /// Effect code from the server: 1 plays the purchase particle, 2 a successful reinforce, 3 a
   /// repair, which also allows quick repair again.
   /// </summary>
   public void UpdateTankEffect(int type)
   {
      switch (type)
      {
         case 1:
            UnityEngine.Object.Instantiate(Shared.tankTankPurchaseParticle, this.spotTrans.position + new Vector3(0f, 1f, 0f), Quaternion.identity);
            break;
         case 2:
            this.isReinforceFail = false;
            this.ReinforceAnimation();
            break;
         case 3:
            this.RepairAnimation();
            this.isSendedQuickRepair = false;
            break;
      }
   }

   /// <summary>
   /// Locks input and plays robot-arm clip 3 with the repair particle and sound;
   /// CompleateTankRepairAnimation releases the lock.
   /// </summary>
   public void RepairAnimation()
   {
      this.isAnimationPlay = true;
      this.ui.main.robotArmsAnim.Play(3);
      UnityEngine.Object.Instantiate(Shared.tankRepairParticle);
      NGUITools.PlaySound(Shared.tankRepairSound);
   }

   public void CompleateTankRepairAnimation()
   {
      this.isAnimationPlay = false;
   }

   /// <summary>
   /// Serializable so the panel roots can be assigned in the inspector.
   /// </summary>
   [Serializable]
   public class FactoryUI
   {
      public UIInterfaceFactoryMain main;
      public UIInterfaceFactoryTankState tankState;
      public UIInterfaceFactoryCardState cardState;
      public UIInterfaceFactoryLabState labState;
      public UIInterfaceFactoryAchieveState achieveState;
      public UIInterfaceFactorySocial social;
      public UIInterfaceFactoryShopResource shop;
      public UIInterfaceFactoryRoom room;
      public UIInterfaceFactoryOptionState option;
      public UIInterfaceFactoryDailyReward dailyReward;
   }

   [Serializable]
   public class TutorialUI
   {
      public GameObject tank;
      public GameObject lab;
      public GameObject crew;
      public GameObject lobby;
      public GameObject activeSkill;
   }

   /// <summary>
   /// Per-tank entry: info is the server record and stays null while the tank is not owned,
   /// tankIndex is the tank table index, and model is the loaded model's transform.
   /// </summary>
   public class PlayerInfo
   {
      public Defined.TankInfo info;
      public TankTable.Item data;
      public int tankIndex;
      public Transform model;
      public UIInterfaceFactoryTankListItem uiListItem;
   }

   public class PartInfo
   {
      public ReinforcePartTable.Item data;
      public UIInterfaceFactoryLabListItem uiListItem;
      public bool isShowList = true;
   }

   /// <summary>
   /// Per-card entry; isShowList is false while the card is boarded on a tank, which hides it from
   /// the list.
   /// </summary>
   public class CardInfo
   {
      public Defined.CardInfo info;
      public CardTable.Item data;
      public UIInterfaceFactoryCardListItem uiListItem;
      public bool isShowList = true;
   }

   /// <summary>
   /// Per-achievement entry; prevAchieveSet is the previous entry of the same set, whose completion
   /// unlocks this one in the TOTAL filter.
   /// </summary>
   public class AchieveInfo
   {
      public bool isComplete;
      public AchieveTable.Item data;
      public UIInterfaceFactoryAchieveListItem uiListItem;
      public FactoryUICommand.AchieveInfo prevAchieveSet;
   }

   /// <summary>
   /// MAX is never chosen by the filter cycle; if set, the list treats it like UNCLEAR.
   /// </summary>
   private enum AchieveShowMode
   {
      TOTAL,
      CLEAR,
      UNCLEAR,
      MAX
   }

   private enum AutoCountState
   {
      ACS_NONE,
      ACS_USE_WHITE,
      ACS_USE_RED
   }

   /// <summary>
   /// The values match the buy type sent to RequestCreateCard.
   /// </summary>
   private enum CardBuyType
   {
      GOLD = 1,
      GEM = 2
   }

   /// <summary>
   /// Members' lowercase names are used as string keys for the button caption.
   /// </summary>
   private enum CardStateCommandLeftButtonState
   {
      INACTIVE,
      ALIGHT,
      BOARD
   }

   private enum Matching
   {
      M_NONE,
      M_MATCHING,
      M_WAITING
   }

   /// <summary>
   /// Values match the categories in ui.shop.toggles; NONE means the shop is closed.
   /// </summary>
   public enum ShopToggleCategory
   {
      PACKAGE,
      GEM,
      GOLD,
      OIL,
      METAL,
      NONE
   }
}
