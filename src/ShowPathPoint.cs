/*
 * Switches its own component off as soon as Start runs.
 */
using UnityEngine;

public class ShowPathPoint : MonoBehaviour
{
	void Start ()
	{
		enabled = false;
	}
}
