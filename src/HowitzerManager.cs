/*
 * Prepares an AI-held bunker the same way as the headquarters. It gives its state the bullet
 * prefab to fire, marks it client-only, sets the AI type and the server's AI rank, names it from
 * its model and builds its health and team displays. When isFixedTurret is set, it sends
 * SetFixedTurret to the components on its own object.
 */
using UnityEngine;

public class HowitzerManager : MonoBehaviour {
	public bool					   isFixedTurret;
	public GameObject			   bullet;
	
	private ObjectState			   objectState;
	private AIManager			   aiMgr;
	
	private string				   nameKey = "bunker";
	
	// Initialization.
	private void Start() {
		aiMgr = GetComponent<AIManager>();
		objectState = GetComponent<ObjectState>();
		// The bullet must be assigned before any shot, since the attack code broadcasts
		// objectState.bullet as the prefab to spawn.
		objectState.bullet = bullet;
		objectState.isClientOnly = true;
		objectState.SendMessage("SetAIType", AIManager.FSMObjectType.OT_AI_OBJECT);
		objectState.SendMessage("SetRank", (Defined.TankRank)Server.instance.aiRank);
		nameKey = objectState.model.name;
		
		CreateHud();
		
		if(isFixedTurret) {
			SendMessage("SetFixedTurret");
		}
		
		objectState.model.BroadcastMessage("Default");

	}

	// Create hud items for player.
	private void CreateHud() {
		Debug.Log("CreateHud()!");
		GameObject hudDisplay = GameMode.instance.AddOutputHudDisplay (transform);
		objectState.hudDisplay = hudDisplay.GetComponent<UIInterfaceHudDisplay>();
		objectState.hudDisplay.userName.text = StringTable.instance.GetString(nameKey);
		objectState.hudDisplay.hpBar.color = Shared.enemyColor;
		
		GameObject hudInfo = GameMode.instance.AddOutputHudInfo (transform);
		objectState.hudInfo = hudInfo.GetComponent<UIInterfaceHudInfo>();
		
		objectState.hudInfo.teamFlag.spriteName = "in_team_flag2";
		objectState.hudInfo.teamFlag.MakePixelPerfect();
		objectState.hudInfo.teamFlag.color = objectState.alliance == Shared.ALLIANCE_BLUE ? Shared.teamColorBlue : Shared.teamColorRed;
		// Blue alliance gets the ally bar colour; any other value keeps the enemy colour.
		objectState.hudDisplay.hpBar.color = objectState.alliance == Shared.ALLIANCE_BLUE ? Shared.allianceColor : Shared.enemyColor;
	}
}
