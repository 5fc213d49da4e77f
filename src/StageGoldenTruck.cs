/*
 * Spawns a golden truck at the gen's position and rotation and steers it through the waypoints in
 * order. Each waypoint is told to report to this object, and each PassWayPoint call hands the
 * truck the next waypoint, or null after the last one.
 */
using UnityEngine;

// ==========================================
// class ＝ ゴールデントラックを生成･管理
// ==========================================
public class StageGoldenTruck : MonoBehaviour
{
	public GenManager gen;
	public WayPoint[] wayPoints;
	
	GoldenTruckManager goldenTruck;
	int wayIndex;
	
	void Start ()
	{
		// ウェイポイントの情報を設定
		for (int i=0; i < wayPoints.Length; i++) {
			wayPoints[i].SendMessage("SetReceiver", gameObject);
			wayPoints[i].SendMessage("SetTarget", Shared.goldenTruck);
		}
	}
	
	void GenGoldenTruck ()
	{
		// 敵の戦車生成
		goldenTruck = (Instantiate(Shared.goldenTruckObject) as GameObject).GetComponent<GoldenTruckManager>();
		
		// 敵の座標を Gen の座標から設定
		goldenTruck.transform.position = gen.transform.position;
		goldenTruck.transform.rotation = gen.transform.rotation;
		goldenTruck.SendMessage("SetWayPoint", wayPoints[0].transform);
	}
	
	void PassWayPoint ()
	{
		// ウェイポイントをすれ違うごとに次のウェイポイントを設定
		wayIndex++;
		// With three waypoints, the third pass raises wayIndex to 3 and sends null.
		goldenTruck.SendMessage("SetWayPoint", wayIndex < wayPoints.Length ? wayPoints[wayIndex].transform : null);
	}
}
