/*
 * Keeps a SaveData.Info value in an asset so its fields can be seen in the Unity inspector.
 */
using UnityEngine;

/// <summary>
/// SaveData visualization
/// </summary>
public class SaveDataViewer : ScriptableObject
{
	public SaveData.Info info;
} // class SaveDataViewer
