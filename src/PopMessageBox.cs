/*
 * Shows a short message in a box instantiated from a Resources prefab on first access. The box
 * closes one second after Active, or on the next Update after NextAction. Closing destroys it and
 * clears the static field, so the next access loads a new box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PopMessageBox : MonoBehaviour
{
	private static PopMessageBox s_instance;
	public UILabel message;
	private bool isEnd;

	public static PopMessageBox instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject go = Instantiate(Resources.Load("System/PopMessageBox")) as GameObject;
				s_instance = go.GetComponent<PopMessageBox>();
			}
			return s_instance;
		}
	}

	/// <summary>
	/// True only while a box exists, so callers can check without creating one.
	/// </summary>
	public static bool IsActive()
	{
		return s_instance != null;
	}

	private IEnumerator AutoInactive()
	{
		// WaitForSeconds runs on scaled time, so the box stays up while Time.timeScale is zero.
		yield return new WaitForSeconds(1.0f);
		Inactive ();
		yield return null;
	}

	public void Active(string msg)
	{
		this.message.text = msg;
		StartCoroutine (AutoInactive ());
	}

	public void Inactive()
	{
		// Once the field is cleared, a second close from the timer or NextAction does nothing.
		if (s_instance) {
			Destroy (gameObject);
			s_instance = null;
		}
	}

	void Awake ()
	{
		if (s_instance == null)
			s_instance = this;
		else 
		{
			Debug.LogError("PopMessageBox is singleton");
			Destroy(gameObject);
		}
	}

	void NextAction()
	{
		isEnd = true;
	}

	void Update ()
	{
		if (isEnd) {
			Inactive ();
		}
	}
}
