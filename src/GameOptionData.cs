/*
 * Holds tunable gameplay and camera values in a singleton that is created on first use and
 * survives scene loads, and rolls which metal drops by weighted chance.
 */
using System;
using UnityEngine;

public class GameOptionData : MonoBehaviour
{
	public float DiffHorizontal = 70.0f;
	public float DiffVertical = 40.0f;
	public float MinFireTime = 10.0f;

	public float CAM_INIT_DISTANCE = 1.0f;
	public float CAM_INIT_ELEVATION_ANGEL = 30.0f;
	public float CAM_INIT_LOOKAT_DISTANCE = 5.0f;
	public float CAM_INIT_TRAVERSE_ANGEL;

	public int MAX_IMAGE_COUNT = 4;
	public int MAX_LABEL_COUNT;

	public int chanceCopper = 40;
	public int chanceIron = 60;

	private static GameOptionData s_instance;
	/// <summary>
	/// Only this getter assigns s_instance, so it always returns the object it created itself, kept
	/// with DontDestroyOnLoad.
	/// </summary>
	public static GameOptionData instance
	{
		get
		{
			if (s_instance == null)
			{
				GameObject go = new GameObject("GameOptionData");
				s_instance = go.AddComponent<GameOptionData>();
				DontDestroyOnLoad(go);
			}
			return s_instance;
		}
	}

	/// <summary>
	/// Draws from 0 up to but not including copper plus iron. With 40 and 60, draws 0–39 give
	/// COPPER and 40–99 give IRON. NONE comes back when both chances are zero, because Range(0, 0)
	/// gives 0.
	/// </summary>
	public Defined.Metal ChanceMetal()
	{
		int roll = UnityEngine.Random.Range (0, (chanceCopper + chanceIron));
		if (roll < chanceCopper) {
			return Defined.Metal.COPPER;
		} else if(roll < chanceCopper + chanceIron) {
			return Defined.Metal.IRON;
		} 
		return Defined.Metal.NONE;
    }
}
