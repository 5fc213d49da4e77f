/*
 * Plays the campaign part of the game result screen. Call SetData first to set the stage numbers
 * and the target fill, then call StartStep. While stepCnt is 0, Update fills the progress bar,
 * beeps at intervals and relabels the current stage. When the fill passes the target, Update
 * clamps it, moves to the next step and calls OnStepFirst, which sets the header and tweens in the
 * earned stars. SoundStar picks a sound from how many times it has already been called.
 */
using UnityEngine;

/// <summary>
/// User interface game result.
/// </summary>
public class UIInterfaceGameResult : MonoBehaviour 
{
	[System.Serializable] public class RewardItem
	{
		public UILabel label;
		public UILabel value;
	}
	
	[System.Serializable] public class MvpItem
	{
		public UIWidget widget;
		public UISprite picture;
		public UILabel name;
	}
	
	[System.Serializable] public class MetalReward
	{
		public UISprite image;
		public UILabel value;
	}
	
	[System.Serializable] public class Mvp
	{
		public UIWidget widget;
		public MvpItem[] items;
	}
	
	[System.Serializable] public class Campain
	{
		public UIWidget widget;
		public UISlider progress;
		public UILabel progressLabel;
		public UILabel head;
		public UISprite[] stars;
	}
	
	public UILabel ret;
	public UISprite playerPicture;
	public UILabel playerName;
	public UILabel gpReward;
	public RewardItem[] rewardGoldItems;
	public MetalReward[] rewardMetalItems;
	public Mvp mvp;
	public Campain cam;
	
	/// <summary>
	/// Seconds between progress beeps; a beep is due whenever time reaches nextUpdateBeefTime.
	/// </summary>
	float beepInterval = 0.5f;
	bool isRunning = false;
	int mapNumber;
	int cStage;
	int maxStage;
	int starCnt;
	int stepCnt;
	float time = 0f;
	float targetProgress;
	float cProgress;
	float nextUpdateBeefTime = 0f;
	int cStarCnt;
	
	void Update()
	{
		if(isRunning)
		{
			time += Time.smoothDeltaTime;
			
			// Only step 0 animates. Once NextStep raises stepCnt, this block stops for good,
			// because nothing here resets the counter.
			if(stepCnt == 0)
			{
				if(time >= nextUpdateBeefTime)
				{
					nextUpdateBeefTime = time + beepInterval;
					NGUITools.PlaySound(Shared.beepSound, SaveData.instance.info.option.soundVolume);
				}
				
				// Fills at half a bar per second, so a target of 0.4 is reached after about 0.8
				// seconds of smoothed frame time.
				cProgress += Time.smoothDeltaTime*0.5f;
				// Converts the fill into a stage number. With maxStage 10 and cProgress 0.25,
				// (int)2.5+1 gives stage 3. Mathf.Min on the next line keeps the label from
				// passing cStage.
				int stage = (int)(maxStage*cProgress)+1;
				cam.progressLabel.text = mapNumber.ToString()+"-"+Mathf.Min(stage,cStage).ToString();
				
				// Clamps the fill to the target so the bar stops exactly at cStage/maxStage.
				// OnStepFirst runs once, in the same frame that NextStep leaves step 0.
				if(cProgress > targetProgress)
				{
					cProgress = targetProgress;
					NextStep();
					OnStepFirst();
				}
				
				// Keeps the slider within 1 even if cStage is larger than maxStage.
				cam.progress.value = Mathf.Min(1f, cProgress);
			}
		}
	}
	
	/// <summary>
	/// Sets the data.
	/// </summary>
	/// <param name='mapNumber'>
	/// Map number.
	/// </param>
	/// <param name='cStage'>
	/// C stage.
	/// </param>
	/// <param name='maxStage'>
	/// Max stage.
	/// </param>
	/// <param name='starCnt'>
	/// Star cnt.
	/// </param>
	public void SetData(int mapNumber, int cStage, int maxStage, int starCnt)
	{
		this.mapNumber = mapNumber;
		this.cStage = cStage;
		this.maxStage = maxStage;
		this.starCnt = starCnt;
		
		Debug.Log(mapNumber+" : "+cStage+" : "+maxStage+" : "+starCnt);
		
		// Float division, so cStage 4 of maxStage 10 gives 0.4. Update compares cProgress against
		// this value.
		targetProgress = (float)cStage/maxStage;
	}
	
	void NextStep()
	{
		++stepCnt;
	}
	
	public void StartStep()
	{
		isRunning = true;
	}
	
	public void OnStepFirst()
	{
		// Any positive star count counts as all clear. Otherwise the header reads as map-stage
		// plus the clear text, for example 3-4.
		bool isAllClear = starCnt > 0;
		cam.head.text = isAllClear? StringTable.instance.GetString("ingameAllClear") : mapNumber.ToString()+"-"+cStage.ToString()+" "+StringTable.instance.GetString("ingameClear");
		if(isAllClear) 
			cam.progressLabel.text = StringTable.instance.GetString("boss");
		
		Shared.UITween(cam.head.gameObject, 1);
		
		
		// Tweens only the first starCnt stars, so the stars array needs at least starCnt entries.
		for(int i=0;i<starCnt;++i)
		{
			Shared.UITween(cam.stars[i].gameObject, 1);
		}
	}
	
	public void SoundStar()
	{
		Debug.Log("Star!!!");
		// The first three calls each play a different star sound; later calls play nothing and
		// only raise the count. cStarCnt is never reset here.
		if(cStarCnt == 0)
		{
			NGUITools.PlaySound(Shared.starSound1, SaveData.instance.info.option.soundVolume);
		}
		else if(cStarCnt == 1)
		{
			NGUITools.PlaySound(Shared.starSound2, SaveData.instance.info.option.soundVolume);
		}
		else if(cStarCnt == 2)
		{
			NGUITools.PlaySound(Shared.starSound3, SaveData.instance.info.option.soundVolume);
		}
		++cStarCnt;
	}
}
