/*
 * Shows the skill button when the server data holds a selected skill. Each frame it then turns the
 * player's skill points into charge indicators and a fill gauge, tweening sprites when a charge
 * appears or disappears.
 */
using UnityEngine;

public class SkillButtonManager : MonoBehaviour
{
	public GameObject button;
	public UIInterfaceSkill uiSkill;
	
	bool HasActiveSkill;
	ObjectState objectState;
	ActiveSkillTable.Item skill;
	
	void Start ()
	{
		// A value of -1 means no skill is selected; the button then stays untouched and Update
		// does nothing.
		HasActiveSkill = ServerData.instance.selectSkill != -1;
		if (HasActiveSkill) {
			skill = ActiveSkillTable.instance.GetItem(ServerData.instance.selectSkill);
			objectState = Player.instance.state;
			InitSkillButton();
		}
	}
	
	void InitSkillButton ()
	{
		NGUITools.SetActive(button, true);
		uiSkill.icon.spriteName = skill.image;
	}
	
	void Update ()
	{
		if (HasActiveSkill) {
			// With point 30 and skillPoint 75, active is 2 charges and fill is 15/30 = 0.5 toward
			// the next one.
			int active = objectState.skillPoint / skill.point;
			float fill = Mathf.Clamp01((float)(objectState.skillPoint % skill.point) / skill.point);
			uiSkill.icon.spriteName = skill.image + ((active >= 1) ? "_active" : string.Empty);
			uiSkill.fillCount.fillAmount = fill;
			for (int i = 0; i < uiSkill.activeCount.Length; ++i) {
				UISprite activeSprite = uiSkill.activeCount[i];
				bool isCharged = active > i;
				// Only indicators whose state changes are toggled, so the tweens fire on a charge
				// change rather than every frame.
				if (NGUITools.GetActive(activeSprite.gameObject) != isCharged) {
					NGUITools.SetActive(activeSprite.gameObject, isCharged);
					if (isCharged) {
						Shared.UITween(activeSprite.gameObject);
					}
					Shared.UITween(uiSkill.icon.gameObject);
				}
			}
		}
	}
}
