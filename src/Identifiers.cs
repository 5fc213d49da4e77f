/*
 * Keeps a scene-wide map from integer identifier to ObjectState, and finds the closest living unit
 * of another alliance. The getter creates the object on first use, and Awake destroys any second
 * copy.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 오브젝트 식별자 관리
/// </summary>
public class Identifiers : MonoBehaviour
{
	private static Identifiers s_instance;
	private SortedList<int, ObjectState> objects = new SortedList<int, ObjectState>();
	
	public static Identifiers instance
	{
		get
		{
			if (s_instance == null)
			{
				// Unlike GameOptionData, this object is not marked to survive scene loads.
				GameObject go = new GameObject("Identifiers");
				s_instance = go.AddComponent<Identifiers>();
			}
			return s_instance;
		}
	}
	
	void Awake()
	{
		if (s_instance == null)
			s_instance = this;
		else 
		{
			Debug.LogError("Identifiers is singleton");
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void AddObject(int identifier, ObjectState state)
	{
		// A duplicate identifier is logged and ignored, so the first object registered under it
		// stays.
		if (objects.ContainsKey (identifier) == false) {
			objects.Add (identifier, state);
		}
		else {
			Debug.LogError("Already exists key : " + identifier);
		}
	}

	/// <summary>
	/// Returns null for an unknown identifier instead of throwing.
	/// </summary>
	public ObjectState GetObject(int identifier)
	{
		ObjectState found;
		if (objects.TryGetValue (identifier, out found)) {
			return found;
		}

		return null;
	}

	/// <summary>
	/// Collects colliders within 1000 units on Shared.activeMask and reads ObjectState from each
	/// collider's parent. Keeps the closest one that is alive and in another alliance, or returns
	/// null when none qualifies.
	/// </summary>
	public ObjectState FindNearTarget(ObjectState state)
	{
		ObjectState nearest = null;
		float dist = float.MaxValue;

		Collider[] colliders = Physics.OverlapSphere (state.transform.position, 1000.0f, Shared.activeMask);
		for (int i = 0; i < colliders.Length; ++i) {
			ObjectState candidate = colliders[i].transform.parent.GetComponent<ObjectState>();
			if (candidate && candidate.isAlive && candidate.alliance != state.alliance) {
				if ((candidate.transform.position - state.transform.position).magnitude < dist) {
					dist = (candidate.transform.position - state.transform.position).magnitude;
					nearest = candidate;
				}
			}
		}

		return nearest;
	}
}
