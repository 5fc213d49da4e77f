/*
 * Shows a small reward popup in two tweened stages. StepStart resets the counters, restores the
 * start position, shows the object, plays a sound and schedules the first stage one second later.
 * Update then tweens the current stage's group and waits until StepFirst raises the stage and
 * schedules the next tween. StepSecond ends the sequence by hiding the widget. SetData fills the
 * headline and gold, and picks up to two metals to show.
 */
using UnityEngine;

/// <summary>
/// User interface mini result.
/// </summary>
public class UIInterfaceMiniResult : MonoBehaviour 
{
	public UIWidget widget;
	public UILabel head;
	public UILabel gold;
	public UILabel metalValue1;
	public UILabel metalValue2;
	public UISprite metalIcon1;
	public UISprite metalIcon2;
	
	bool isRunning = false;
	float time = 0f;
	/// <summary>
	/// Delay in seconds before each stage's tween starts.
	/// </summary>
	float stepInterval = 1f;
	float nextUpdateStepTime = 0f;
	/// <summary>
	/// True while the current stage's tween has been started and StepFirst has not yet been called,
	/// which stops Update from retriggering it.
	/// </summary>
	bool isStepAccept = false;
	int stepCnt = 1;
	Vector3 oPos = new Vector3();
	
	void Start()
	{
		// Records the start position so that StepStart can put the popup back after the tweens
		// have moved it.
		oPos = transform.position;
	}
	
	void Update()
	{
		if(isRunning)
		{
			time += Time.smoothDeltaTime;
			
			// Fires once per stage; the tween group number is the current stepCnt.
			if(!isStepAccept && time >= nextUpdateStepTime)
			{
				NextStep();
			}
		}
	}
	
	public void SetData(int gold, Defined.MetalInfo metal, string headline)
	{
		head.text = headline;
		this.gold.text = gold.ToString();
		// Slots default to NONE, which SetIconAndValue hides.
		Defined.Metal firstMetal = Defined.Metal.NONE;
		Defined.Metal secondMetal = Defined.Metal.NONE;
		
		// The first slot takes the first metal with a positive amount, checked in the order
		// copper, iron, aluminium, titanium.
		if(metal.copper > 0)
		{
			firstMetal = Defined.Metal.COPPER;
		}
		else if(metal.iron > 0)
		{
			firstMetal = Defined.Metal.IRON;
		}
		else if(metal.aluminium > 0)
		{
			firstMetal = Defined.Metal.ALUMINIUM;
		}
		else if(metal.titanium > 0)
		{
			firstMetal = Defined.Metal.TITANIUM;
		}
		
		// The second slot takes the next positive metal in the same order that is not the first
		// one. For example, iron 5 and titanium 2 with no copper give IRON, then TITANIUM. With
		// only one positive metal, the second slot stays NONE.
		if(firstMetal != Defined.Metal.COPPER && metal.copper > 0)
		{
			secondMetal = Defined.Metal.COPPER;
		}
		else if(firstMetal != Defined.Metal.IRON && metal.iron > 0)
		{
			secondMetal = Defined.Metal.IRON;
		}
		else if(firstMetal != Defined.Metal.ALUMINIUM && metal.aluminium > 0)
		{
			secondMetal = Defined.Metal.ALUMINIUM;
		}
		else if(firstMetal != Defined.Metal.TITANIUM && metal.titanium > 0)
		{
			secondMetal = Defined.Metal.TITANIUM;
		}
		
		SetIconAndValue(firstMetal, metalValue1, metalIcon1, metal);
		SetIconAndValue(secondMetal, metalValue2, metalIcon2, metal);
	}
	
	void SetIconAndValue(Defined.Metal type, UILabel label, UISprite icon, Defined.MetalInfo metal)
	{
		switch(type)
		{
			case Defined.Metal.NONE:
				NGUITools.SetActive(label.gameObject, false);
				NGUITools.SetActive(icon.gameObject, false);
				break;
			
			case Defined.Metal.COPPER:
				icon.spriteName = Shared.GetMetalImage(type);
				label.text = metal.copper.ToString();
				label.color = Shared.copperColor;
				break;
			
			case Defined.Metal.IRON:
				icon.spriteName = Shared.GetMetalImage(type);
				label.text = metal.iron.ToString();
				label.color = Shared.ironColor;
				break;
			
			case Defined.Metal.ALUMINIUM:
				icon.spriteName = Shared.GetMetalImage(type);
				label.text = metal.aluminium.ToString();
				label.color = Shared.aluminColor;
				break;
			
			case Defined.Metal.TITANIUM:
				icon.spriteName = Shared.GetMetalImage(type);
				label.text = metal.titanium.ToString();
				label.color = Shared.titanColor;
				break;
		}
		
		// Reactivates the label and icon that an earlier NONE call hid. Only the icon's active
		// state is checked.
		if(type != Defined.Metal.NONE && !NGUITools.GetActive(icon.gameObject))
		{
			NGUITools.SetActive(label.gameObject, true);
			NGUITools.SetActive(icon.gameObject, true);
		}
	}
	
	void NextStep()
	{
		isStepAccept = true;
		// Plays the tween group whose number matches the current stage.
		Shared.UITween(gameObject, stepCnt);
	}
	
	public void StepStart()
	{
		// Ignored while a sequence is already running, so repeated calls do not restart it.
		if(!isRunning)
		{
			stepCnt = 1;
			
			time = 0f;
			isRunning = true;
			isStepAccept = false;
			
			transform.position = oPos;
			NGUITools.SetActive(gameObject, true);
			
			nextUpdateStepTime = time + stepInterval;
			
			NGUITools.PlaySound(Shared.victoryMiddleSound, SaveData.instance.info.option.soundVolume);
		}
	}
	
	public void StepFirst()
	{
		if(isRunning)
		{
			isStepAccept = false;
			++stepCnt;
			// Schedules the next stage one stepInterval after the current time.
			nextUpdateStepTime = time + stepInterval;
		}
	}
	
	public void StepSecond()
	{
		if(isRunning)
		{
			isRunning = false;
			// Sets alpha to zero before hiding, so the widget is invisible when the next StepStart
			// shows it again.
			widget.alpha = 0f;
			NGUITools.SetActive(gameObject, false);
		}
	}
}
