// AlertYesNo: a yes/no box from Resources "System/AlertYesNo"; Yes runs the caller's action, No closes.
using System;
using UnityEngine;

public class AlertYesNo : MonoBehaviour
{
	private static AlertYesNo s_instance;
	public static AlertYesNo instance {
		get {
			if (null == s_instance) {
				GameObject go = Instantiate(Resources.Load("System/AlertYesNo")) as GameObject;
				s_instance = go.GetComponent<AlertYesNo>();
			}
			return s_instance;
		}
	}

	public static bool IsActive() {
		return s_instance != null;
	}

	public UILabel message;
	private Action onYes;

	public void Active(string msg, Action onYes) {
		message.text = msg;
		this.onYes = onYes;
	}

	public void Inactive() {
		if (s_instance == this) {
			Destroy(gameObject);
			s_instance = null;
		}
	}

	private void Awake() {
		if (null == s_instance) {
			s_instance = this;
		} else {
			Debug.LogError("AlertYesNo is singleton");
			Destroy(gameObject);
		}
	}

	// Some actions close the box themselves; closing twice does nothing.
	public void OnYes() {
		if (onYes != null)
			onYes();
		Inactive();
	}

	public void OnNo() {
		Inactive();
	}
}
