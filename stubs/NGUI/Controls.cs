// Stand-in for NGUI 3 controls (buttons, toggles, inputs, popup lists, progress bars, grids, spring panels, text lists, sounds, followers).
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public GameObject tweenTarget;
	public string hoverSprite;
	public string pressedSprite;
	string mNormalSprite;
	bool mEnabled = true;

	/// <summary>
	/// Only a flag here; NGUI's isEnabled also reads the button's collider, and setting it switches
	/// that collider and the disabled look.
	/// </summary>
	public bool isEnabled {
		get { return mEnabled; }
		set { mEnabled = value; }
	}

	// Also shown by the target sprite at once, as the button is in its normal state.
	public string normalSprite {
		get { return mNormalSprite; }
		set {
			mNormalSprite = value;
			GameObject go = tweenTarget != null ? tweenTarget : gameObject;
			UISprite sprite = go.GetComponent<UISprite>();
			if (sprite != null && !string.IsNullOrEmpty(value))
				sprite.spriteName = value;
		}
	}

	// Sent on a tap.
	public void OnClick()
	{
		if (!mEnabled || !enabled)
			return;
		// NGUI ignores a click while another button's handlers run; this stub nests the call and
		// restores the previous current afterwards.
		UIButton prev = current;
		current = this;
		EventDelegate.Execute(onClick);
		current = prev;
	}
}

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;
	static readonly List<UIToggle> list = new List<UIToggle>();

	public List<EventDelegate> onChange = new List<EventDelegate>();
	// Toggles sharing a non-zero group act as radio buttons.
	public int group;
	public bool optionCanBeNone;
	bool mValue;

	// A grouped toggle is only switched off by another one of its group turning on.
	public bool value {
		get { return mValue; }
		set {
			if (group == 0 || value || optionCanBeNone)
				Set(value);
		}
	}

	void OnEnable()
	{
		list.RemoveAll(t => t == null);
		if (!list.Contains(this))
			list.Add(this);
	}

	void OnDisable()
	{
		list.Remove(this);
	}

	void Set(bool state)
	{
		if (mValue == state)
			return;
		if (state && group != 0) {
			foreach (UIToggle t in list.ToArray())
				if (t != this && t != null && t.group == group)
					t.Set(false);
		}
		mValue = state;
		UIToggle prev = current;
		current = this;
		EventDelegate.Execute(onChange);
		current = prev;
	}
}

public class UIInput : MonoBehaviour
{
	public static UIInput current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	public UILabel label;
	string mValue = "";

	public string value {
		get { return mValue; }
		set {
			if (value == null)
				value = "";
			if (mValue == value)
				return;
			mValue = value;
			if (label != null)
				label.text = value;
			Run(onChange);
		}
	}

	void Run(List<EventDelegate> list)
	{
		UIInput prev = current;
		current = this;
		EventDelegate.Execute(list);
		current = prev;
	}
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mSelected;

	public string value {
		get { return mSelected; }
		set {
			if (mSelected == value)
				return;
			mSelected = value;
			if (value == null || current == this)
				return;
			UIPopupList prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}
}

public class UIProgressBar : MonoBehaviour
{
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value {
		get { return mValue; }
		set {
			float v = Mathf.Clamp01(value);
			if (mValue == v)
				return;
			mValue = v;
			UIProgressBar prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UITextList : MonoBehaviour
{
	public UILabel textLabel;
	public int paragraphHistory = 100;
	public readonly List<string> paragraphs = new List<string>();

	public void Add(string text)
	{
		paragraphs.Add(text ?? "");
		while (paragraphs.Count > paragraphHistory)
			paragraphs.RemoveAt(0);
		Show();
	}

	public void Clear()
	{
		paragraphs.Clear();
		Show();
	}

	void Show()
	{
		if (textLabel != null)
			textLabel.text = string.Join("\n", paragraphs);
	}
}

public class UIPlaySound : MonoBehaviour
{
	public float volume = 1f;
}

// Lays out nothing: Reposition only marks the request done.
public class UIGrid : MonoBehaviour
{
	public bool repositionNow;

	void Update()
	{
		if (repositionNow)
			Reposition();
	}

	public void Reposition()
	{
		repositionNow = false;
	}
}

// Keeps where the panel should spring to; moves nothing.
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
}

// Places the widget over the target as the game camera sees it.
public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Camera gameCamera;
	public Camera uiCamera;

	void Update()
	{
		if (target == null || gameCamera == null || uiCamera == null)
			return;
		Vector3 pos = gameCamera.WorldToViewportPoint(target.position);
		// Behind the camera the widget stays where it was; NGUI's follower also tests the screen
		// edges and can hide the widget's children.
		if (pos.z <= 0f)
			return;
		transform.position = uiCamera.ViewportToWorldPoint(pos);
		pos = transform.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		pos.z = 0f;
		transform.localPosition = pos;
	}
}
