/*
 * An empty component: Start and Update do nothing.
 */
using UnityEngine;

public class GoldenTruckInfo : MonoBehaviour 
{
	// Use this for initialization
	private void Start () 
	{
	
	}
	
	// Update is called once per frame
	private void Update () 
	{
	
	}
}
