/*
 * Sets up an AI-held headquarters on the client. It marks its state client-only, switches it to
 * the AI object type at the server's AI rank, and attaches a name label, health bar and team flag
 * coloured by alliance. It then broadcasts Default to the model. Update watches for death and,
 * once only, has the leader send the game-over mode command.
 */
using UnityEngine;

public class HQManager : MonoBehaviour {
	private ObjectState			objectState;
	private AIManager			aiMgr;
	
	private string				nameKey = "hq";

	private bool				isSend;

	// Initialization.
	private void Start() {
		aiMgr = GetComponent<AIManager>();
		objectState = GetComponent<ObjectState>();
		objectState.isClientOnly = true;
		objectState.SendMessage("SetAIType", AIManager.FSMObjectType.OT_AI_OBJECT);
		objectState.SendMessage("SetRank", (Defined.TankRank)Server.instance.aiRank);
		// The label key comes from the model's name, replacing the "hq" default, so the string
		// table is looked up under that name.
		nameKey = objectState.model.name;
		
		CreateHud();
		
		objectState.model.BroadcastMessage("Default");
	}
	
	// Create hud items for player.
	private void CreateHud() {
		GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay (transform);
		objectState.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		objectState.hudDisplay.userName.text = StringTable.instance.GetString(nameKey);
		objectState.hudDisplay.hpBar.color = Shared.enemyColor;
		
		GameObject hudInfo = GameMode.instance.AddOutputHudInfo (transform);
		objectState.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		
		objectState.hudInfo.teamFlag.spriteName = "in_team_flag2";
		objectState.hudInfo.teamFlag.MakePixelPerfect();
		objectState.hudInfo.teamFlag.color = objectState.alliance == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
		// This overwrites the enemy colour set above, so only blue-alliance headquarters show the
		// ally colour.
		objectState.hudDisplay.hpBar.color = objectState.alliance == Shared.ALLIANCE_BLUE ? Shared.allianceColor : Shared.enemyColor;
	}

	// Update is called once per frame.
	private void Update() {
		if(objectState.isDead && !isSend) {
			// isSend latches so the game-over command goes out once, even though isDead stays true
			// on later frames.
			isSend = true;
			HQDead();
		}
	}
	
	private void HQDead() {
		// Only the leader sends the command, so other clients do not each issue game over.
		if(Server.instance.IsLeader()) {
			Server.instance.ModeCommand((int)GameMode.ModeCommandType.GAMEOVER);
		}
	}
}
