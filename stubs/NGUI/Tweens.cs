// Stand-in for NGUI 3 EventDelegate, UITweener and TweenAlpha: tweens advance each frame and run their finish callbacks.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[System.NonSerialized] public Callback callback;
	public bool oneShot;
	// What a prefab keeps of the callback, as NGUI serializes it: a clone calls the method on its target (the cloned one when inside).
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate(Callback call)
	{
		callback = call;
		target = call?.Target as MonoBehaviour;
		methodName = call?.Method.Name;
	}

	public bool Execute()
	{
		if (callback == null && target != null)
			callback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), target, methodName);
		if (callback == null)
			return false;
		callback();
		return true;
	}

	// Runs every entry; one-shot entries are removed after they ran.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
			return;
		foreach (EventDelegate del in list.ToArray()) {
			if (del == null)
				continue;
			del.Execute();
			if (del.oneShot)
				list.Remove(del);
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		return Add(list, callback, false);
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
	{
		foreach (EventDelegate del in list)
			if (del != null && del.callback == callback)
				return del;
		EventDelegate d = new EventDelegate(callback);
		d.oneShot = oneShot;
		list.Add(d);
		return d;
	}
}

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;

	public Style style;
	public float duration = 1f;
	public float delay;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor;
	float mDirection = 1f;
	float mDelayLeft = -1f;

	void Update()
	{
		float delta = Time.deltaTime;
		if (mDelayLeft < 0f)
			mDelayLeft = delay;
		if (mDelayLeft > 0f) {
			mDelayLeft -= delta;
			if (mDelayLeft > 0f)
				return;
			delta = -mDelayLeft;
			mDelayLeft = 0f;
		}
		mFactor += mDirection * (duration > 0f ? delta / duration : 1f);
		if (style == Style.Loop) {
			if (mFactor > 1f)
				mFactor -= Mathf.Floor(mFactor);
			else if (mFactor < 0f)
				mFactor += Mathf.Ceil(-mFactor);
		} else if (style == Style.PingPong) {
			if (mFactor > 1f) {
				mFactor = 2f - mFactor;
				mDirection = -1f;
			} else if (mFactor < 0f) {
				mFactor = -mFactor;
				mDirection = 1f;
			}
		}
		if (style == Style.Once && (mDirection > 0f ? mFactor >= 1f : mFactor <= 0f)) {
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor);
			enabled = false;
			UITweener prev = current;
			current = this;
			EventDelegate.Execute(onFinished);
			current = prev;
		} else {
			Sample(mFactor);
		}
	}

	/// <summary>
	/// The clamped factor goes to OnUpdate unchanged; NGUI first shapes it by the tween's method
	/// (such as ease in or out) and its animation curve.
	/// </summary>
	public void Sample(float factor)
	{
		OnUpdate(Mathf.Clamp01(factor));
	}

	protected abstract void OnUpdate(float factor);

	public void PlayForward()
	{
		Play(true);
	}

	public void Play(bool forward)
	{
		// Play here only sets the direction and enables the tween, so nothing is sampled until the
		// next Update; NGUI's Play also calls Update at once.
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		mDelayLeft = -1f;
		mFactor = mDirection < 0f ? 1f : 0f;
		Sample(mFactor);
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	float mValue = 1f;

	public float value {
		get { return mValue; }
		set {
			mValue = value;
			UIRect rect = GetComponent<UIRect>();
			if (rect != null)
				rect.alpha = value;
		}
	}

	protected override void OnUpdate(float factor)
	{
		value = Mathf.Lerp(from, to, factor);
	}
}
