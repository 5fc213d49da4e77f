// DummyObject: spawns shells and effects under one holder object of the current scene, so they go with it.
using UnityEngine;

public class DummyObject : MonoBehaviour
{
	private static DummyObject s_instance;
	public static DummyObject instance {
		get {
			if (s_instance == null) {
				GameObject go = new GameObject("DummyObject");
				s_instance = go.AddComponent<DummyObject>();
			}
			return s_instance;
		}
	}

	// A fresh clone every time (Awake now, Start before its first Update), placed at the given pose.
	public GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation) {
		GameObject go = Instantiate(prefab, position, rotation) as GameObject;
		go.transform.parent = transform;
		return go;
	}
}
