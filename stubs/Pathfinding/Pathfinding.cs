// Stand-in for the A* Pathfinding Project 3.x: no graph search; a path is the straight line from start to end, delivered on the seeker's next Update.
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

namespace Pathfinding
{
	public delegate void OnPathDelegate(Path p);

	public class Path
	{
		public bool error;
		public List<Vector3> vectorPath = new List<Vector3>();
	}

	public class NavGraph
	{
	}

	public class GridGraph : NavGraph
	{
	}
}

// The scene's pathfinding object; it becomes AstarPath.active when it wakes.
public class AstarPath : MonoBehaviour
{
	public static AstarPath active;

	public NavGraph[] graphs = { new GridGraph() };

	void Awake()
	{
		active = this;
	}
}

public class Seeker : MonoBehaviour
{
	// Called with each finished path whose request gave no callback of its own.
	public OnPathDelegate pathCallback;

	Path pending;
	OnPathDelegate pendingCallback;

	// The path is returned at once and handed to the callback on the next Update; a new request replaces one not yet delivered. The graph mask is not used: every path is the straight line.
	public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback, int graphMask)
	{
		Path p = new Path();
		p.vectorPath.Add(start);
		p.vectorPath.Add(end);
		pending = p;
		pendingCallback = callback;
		return p;
	}

	void Update()
	{
		if (pending == null)
			return;
		Path p = pending;
		OnPathDelegate callback = pendingCallback ?? pathCallback;
		pending = null;
		pendingCallback = null;
		if (callback != null)
			callback(p);
	}
}
