/*
 * Draws the player's target crosshair. Start creates one child per prefab and shows only the
 * first. While the game runs and a target exists, Update picks a level from range and turret aim,
 * shows the matching child and plays a shrinking scale pulse. Lock, BeShot and Level each pick a
 * pulse type and restart the shared timer, and the crosshair always faces the main camera.
 */
using UnityEngine;
using System.Collections.Generic;

// =================================================
// class ＝ ターゲットマーク（十字）のアニメーション
// =================================================
public class TargetpointAnimation : MonoBehaviour
{
	public GameObject[] targetPointPrefabs;
	
	private int targetLevel;
	private float time;
	private AnimationType type;
	private List<GameObject> targetPoints = new List<GameObject>();
	private ObjectState state;
	private Transform turret;

	void Start ()
	{
		// 経過時間をリセット
		time = 0.0f;
		
		// ステート情報
		state = Player.instance.state;
		
		// モデルデータ
		ActiveModelManager manager = state.gameObject.GetComponent<ActiveModelManager>();
		
		// 砲台
		turret = manager.model.transform.Find("turret0");
		
		foreach (GameObject targetPointPrefab in targetPointPrefabs) {
			GameObject targetPoint = Instantiate(targetPointPrefab, transform.position, transform.rotation) as GameObject;
			// Parenting keeps each marker on the crosshair, so it takes on the crosshair's
			// rotation and pulse scale.
			targetPoint.transform.parent = this.transform;
			targetPoint.SetActive(false);
			targetPoints.Add(targetPoint);
		}
		
		// 最小ターゲットマーク有効化
		targetPoints[0].SetActive(true);
	}
	
	
	void Update ()
	{	
		// The timer stops growing past one second; every pulse ends by 0.2 seconds, so the cap
		// only keeps the value small.
		if (GameMode.instance.isRun) {
			// 経過時間を更新
			if (time <= 1.0f)
				time += Time.smoothDeltaTime;
			
			// ターゲットがあるなら
			if (state.target) {
				UpdateTargetLevel();
				UpdateAnimation();
			}
		}
		
		// 常にカメラに向かせる
		transform.LookAt(Camera.main.transform);
		transform.Rotate(90, 0, 0);
	}
	
	// 現在のターゲットバタフライラインの状態を探査
	void UpdateTargetLevel ()
	{
		// The level is 0 when out of range and off aim, 1 when either holds, and 2 when both hold;
		// it selects the child at that index.
		int level = 0;	// 最小
		
		// 距離
		if (Vector3.Distance(state.transform.position, state.target.transform.position) < state.status.turretRange)
			level += 1;
		
		// 角度
		if (turret && Vector3.Angle(turret.forward, state.target.transform.position - transform.position) < 5.0f)
			level += 1;
		
		// Level is called every frame, but it only reacts when the level differs from the stored
		// one.
		Level(level);
	}
	
	// アニメーション状態の更新と描画
	void UpdateAnimation ()
	{
		float scale = 1.0f;
		
		switch (type) {
		    case AnimationType.TYPE_LOCK:
				// The cosine of 0 to pi/2 eases the scale from 2 down to 1 over 0.2 seconds; at
				// 0.1 seconds it is 1 + cos(pi/4), about 1.71.
				scale = 1.0f + 1.0f * Mathf.Cos(Mathf.PI / 2.0f * Mathf.Clamp01(time / 0.2f));
				break;
			case AnimationType.TYPE_SHOT:
				scale = 1.0f + 0.2f * Mathf.Cos(Mathf.PI / 2.0f * Mathf.Clamp01(time / 0.1f));
				break;
			case AnimationType.TYPE_CHANGE:
				scale = 1.0f + 0.5f * Mathf.Cos(Mathf.PI / 2.0f * Mathf.Clamp01(time / 0.1f));
				break;
		}
		
		// スケールを設定
		transform.localScale = new Vector3(scale, 1.0f, scale);
	}
	
	// アニメーションを切り替えるためのメソッド
	
	void Lock ()
	{
		type = AnimationType.TYPE_LOCK;
		time = 0.0f;
	}
	
	void BeShot ()
	{
		type = AnimationType.TYPE_SHOT;
		time = 0.0f;
	}
	
	void Level (int level)
	{
		// Only a change restarts the pulse, so a steady level doesn't reset the timer every frame.
		if (targetLevel != level) {
			targetLevel = level;
			type = AnimationType.TYPE_CHANGE;
			time = 0.0f;
			
			ActiveTargetPoint(targetLevel);
		}
	}
	
	void ActiveTargetPoint (int level)
	{
		for (int i = 0; i < targetPoints.Count; ++i) {
			// Each marker is shown only when its index matches the level, so a level with no
			// matching child hides them all.
			targetPoints[i].SetActive(level == i);
		}
	}
	
	// 型は後から拡張可能なように enum で定義
	enum AnimationType
	{
		TYPE_LOCK,
		TYPE_SHOT,
		TYPE_CHANGE
	}
}
