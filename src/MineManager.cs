/*
 * Sets off a mine when OnActive arrives: it sends TouchMine to the unit that touched it and plays
 * the blast effect and sound. The mine removes itself on the next frame in which the game is
 * running.
 */
using UnityEngine;

public class MineManager : MonoBehaviour 
{
	private MineInfo info;
	private bool isActive;
	
	private void Start()
	{
		info = GetComponent<MineInfo>();
	}
	
	private void Update () 
	{
		if (GameMode.instance.isRun && isActive)
		{
			Destroy(gameObject);
		}
	}
	
	private void OnActive(GameObject unit)
	{
		isActive = true;
		
		unit.SendMessage("TouchMine", info);
		
		if (info.particle)
		{
			DummyObject.instance.Spawn(info.particle, transform.position, Quaternion.identity);
		}
		
		if (info.sound && SaveData.instance.info.option.isPlayMusic)
		{
			AudioSource.PlayClipAtPoint(info.sound, transform.position, SaveData.instance.info.option.soundVolume);
		}
	}
}
