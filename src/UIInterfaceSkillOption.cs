/*
 * Holds the references for three layouts of a skill option panel, each grouped in its own
 * serializable class so it can be wired in the inspector.
 */
using UnityEngine;

/// <summary>
/// User interface skill option.
/// </summary>
public class UIInterfaceSkillOption : MonoBehaviour 
{
	[System.Serializable] public class Option1
	{
		public UIWidget widget;
		public UISprite image;
		public UILabel price;
		public UILabel name;
		public UILabel description;
		public UIButton buy;
	}
	
	[System.Serializable] public class Option2
	{
		public UIWidget widget;
		public UILabel price;
		public UILabel name;
		public UIButton btnMain;
		public UIButton btnSub;
	}
	
	[System.Serializable] public class Option3
	{
		public UIWidget widget;
		public UIButton btnSkill;
		public UIButton btnCrew;
	}
	
	public Option1 option1;
	public Option2 option2;
	public Option3 option3;
	
	/// <summary>
	/// The new modifier hides the inherited Object.name, so inside this class name refers to this
	/// field and not to the object's name.
	/// </summary>
	new string name;
	Defined.SkillType type;
	int price;
}
