/*
 * Draws a radar of nearby units. Every 0.4 seconds while the game is playing, UpdateRadar finds
 * live allies within three times the radio distance and live enemies within three times the radar
 * distance. It places one pooled sprite per unit, at the unit's offset from the player in camera
 * space. Pool sprites that are not needed move to a parked position. LateUpdate spins the sensor
 * sprite at 60 degrees per second.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Radar.
/// </summary>
public class UIInterfaceRadar : MonoBehaviour 
{
	public UISprite sencer;
	public UISprite radarBase;
	public Transform pointsTrans;
	public List<UISprite> points;
	
	/// <summary>
	/// Sensor spin speed in degrees per second.
	/// </summary>
	float sencerRotateSpeed = 60f;
	float updateInterval = 0.4f;
	float defaultDistance = 15f;
	
	float time = 0f;
	float nextUpdateTime = 0f;
	
	float mapRadius = 0f;
	Vector3 mapCenter;
	
	ObjectState playerState;
	Camera mainCamera;
	
	void Start()
	{
		mainCamera = Camera.main;
		playerState = Player.instance.state;
		mapRadius = radarBase.height*0.5f-5f;
		// Radar origin in the base's local space. Its x comes from the height and its y from the
		// width.
		mapCenter = new Vector3(radarBase.height*-0.5f, radarBase.width*-0.5f);
	}
	
	void Update()
	{
		time += Time.smoothDeltaTime;
		
		if(GameMode.instance.isPlaying && time >= nextUpdateTime)
		{
			nextUpdateTime = time+updateInterval;
			
			UpdateRadar();
		}
	}
	
	void LateUpdate()
	{
		RotateSencer();
	}
	
	void RotateSencer()
	{
		float rz = sencer.transform.localEulerAngles.z;
		rz += Time.smoothDeltaTime*sencerRotateSpeed;
		// Wraps the angle back into the range 0 to 360.
		rz %= 360;
		sencer.transform.transform.localEulerAngles = new Vector3(0, 0, rz);
	}
	
	void CreatePoint()
	{
		GameObject go = Instantiate(Shared.uiRadarPoint) as GameObject;
		
		go.transform.parent = pointsTrans;
		go.transform.localScale = Vector3.one;
		go.transform.localRotation = Quaternion.identity;
		// The parked position. The same point is used for sprites that have nothing to show.
		go.transform.localPosition = new Vector3(20,0,0);
		
		points.Add(go.GetComponent<UISprite>());
	}
	
	void SetPoint(ObjectState target, UISprite point)
	{
		// Both positions go into camera-local space, so the radar turns with the view. The
		// player's local position is then subtracted, which makes the player the origin.
		Vector3 offset = mainCamera.transform.InverseTransformPoint(target.transform.position);
		Vector3 playerPos = mainCamera.transform.InverseTransformPoint(playerState.transform.position);
		
		offset -= playerPos;
		
		// The camera's forward axis becomes the radar's vertical axis, so units ahead of the view
		// appear above the centre.
		offset.y = offset.z;
		offset.z = 0;
		
		point.transform.localPosition = mapCenter + offset;
		point.color = target.alliance == playerState.alliance? Shared.allianceColor : Shared.enemyColor;
	}
	
	void UpdateRadar()
	{
		int pointCount = 0;
		RaycastHit[] hits;
		float radarRange = playerState.status.radarDistance*3;
		float radioRange = playerState.status.radioDistance*3;
		
		// The sweep starts five units below the player and travels up by one radius, so units
		// slightly above or below the player's height are still caught.
		hits = Physics.SphereCastAll(playerState.transform.position-Vector3.up*5, radioRange, Vector3.up, radioRange, Shared.activeMask);
		
		for(int i=0;i<hits.Length;++i)
		{
			ObjectState unit = hits[i].transform.GetComponent<ObjectState>();
			
			if(unit && unit.isAlive && unit.alliance == playerState.alliance)
			{
				// The pool grows one sprite at a time when there are more units than sprites, and
				// it never shrinks.
				if(pointCount >= points.Count)
				{
					CreatePoint();
				}
				
				SetPoint(unit, points[pointCount]);
				pointCount++;
			}
		}
		
		// Enemies fill the pool slots after the allies, continuing from the same pointCount.
		hits = Physics.SphereCastAll(playerState.transform.position-Vector3.up*5, radarRange, Vector3.up, radarRange, Shared.activeMask);
		
		for(int i=0;i<hits.Length;++i)
		{
			ObjectState unit = hits[i].transform.GetComponent<ObjectState>();
			
			if(unit && unit.isAlive  && unit.alliance != playerState.alliance)
			{
				if(pointCount >= points.Count)
				{
					CreatePoint();
				}
				
				SetPoint(unit, points[pointCount]);
				pointCount++;
			}
		}
		
		// Slots left over from a busier update are parked rather than destroyed, so they can be
		// reused.
		for(int i=pointCount;i<points.Count;++i)
		{
			points[i].transform.localPosition = new Vector3(20,0,0);
		}
	}
}
