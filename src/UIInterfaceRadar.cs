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
		rz %= 360;
		sencer.transform.transform.localEulerAngles = new Vector3(0, 0, rz);
	}
	
	void CreatePoint()
	{
		GameObject go = Instantiate(Shared.uiRadarPoint) as GameObject;
		
		go.transform.parent = pointsTrans;
		go.transform.localScale = Vector3.one;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localPosition = new Vector3(20,0,0);
		
		points.Add(go.GetComponent<UISprite>());
	}
	
	void SetPoint(ObjectState target, UISprite point)
	{
		Vector3 o = mainCamera.transform.InverseTransformPoint(target.transform.position);
		Vector3 p = mainCamera.transform.InverseTransformPoint(playerState.transform.position);
		
		o -= p;
		
		o.y = o.z;
		o.z = 0;
		
		point.transform.localPosition = mapCenter + o;
		point.color = target.alliance == playerState.alliance? Shared.allianceColor : Shared.enemyColor;
	}
	
	void UpdateRadar()
	{
		int objCnt = 0;
		RaycastHit[] objs;
		float rd = playerState.status.radarDistance*3;
		float wd = playerState.status.radioDistance*3;
		
		objs = Physics.SphereCastAll(playerState.transform.position-Vector3.up*5, wd, Vector3.up, wd, Shared.activeMask);
		
		for(int i=0;i<objs.Length;++i)
		{
			ObjectState obj = objs[i].transform.GetComponent<ObjectState>();
			
			if(obj && obj.isAlive && obj.alliance == playerState.alliance)
			{
				if(objCnt >= points.Count)
				{
					CreatePoint();
				}
				
				SetPoint(obj, points[objCnt]);
				objCnt++;
			}
		}
		
		objs = Physics.SphereCastAll(playerState.transform.position-Vector3.up*5, rd, Vector3.up, rd, Shared.activeMask);
		
		for(int i=0;i<objs.Length;++i)
		{
			ObjectState obj = objs[i].transform.GetComponent<ObjectState>();
			
			if(obj && obj.isAlive  && obj.alliance != playerState.alliance)
			{
				if(objCnt >= points.Count)
				{
					CreatePoint();
				}
				
				SetPoint(obj, points[objCnt]);
				objCnt++;
			}
		}
		
		for(int i=objCnt;i<points.Count;++i)
		{
			points[i].transform.localPosition = new Vector3(20,0,0);
		}
	}
}
