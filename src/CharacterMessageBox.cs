// CharacterMessageBox: a message box from Resources "System/CharacterMessageBox", closed by its button.
using UnityEngine;

public class CharacterMessageBox : MonoBehaviour
{
	private static CharacterMessageBox s_instance;
	/// <summary>
	/// Loads and instantiates the prefab only when no box exists yet, so repeated calls return the
	/// same box until Inactive destroys it.
	/// </summary>
	public static CharacterMessageBox instance {
		get {
			if (null == s_instance) {
				GameObject go = Instantiate(Resources.Load("System/CharacterMessageBox")) as GameObject;
				s_instance = go.GetComponent<CharacterMessageBox>();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Reads the field directly, so unlike instance it never creates a box.
	/// </summary>
	public static bool IsActive() {
		return s_instance != null;
	}

	public UILabel message;

	public void Active(string msg) {
		message.text = msg;
	}

	public void Inactive() {
		if (s_instance == this) {
			Destroy(gameObject);
			s_instance = null;
		}
	}

	/// <summary>
	/// A second box destroys itself, which keeps the first one as the box that instance returns.
	/// </summary>
	private void Awake() {
		if (null == s_instance) {
			s_instance = this;
		} else {
			Debug.LogError("CharacterMessageBox is singleton");
			Destroy(gameObject);
		}
	}

	public void NextAction() {
		Inactive();
	}
}
