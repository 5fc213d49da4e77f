/*
 * Picks spawn positions around this marker. A random offset in a circle or rectangle is clamped
 * inside the active terrain with an edge margin, then raised above the ground height at that spot.
 * Spawn code can also read the marker's rotation and check whether a living unit is close.
 */
using UnityEngine;

/// <summary>
/// 객체를 랜덤하게 배치하기 위한 매니저
/// - 초기 위치
/// - 초기 각도
/// </summary>
public class GenManager : MonoBehaviour
{
	public enum CameraYRotation
	{
		CYR_N = 0,
		CYR_E = 90,
		CYR_S = 180,
		CYR_W = 270
	}

	public enum RangeType
	{
		RT_CIRCLE = 0,
		RT_SQUARE = 1,
	}

    /// <summary>
    /// World units kept clear of each terrain edge when clamping X and Z.
    /// </summary>
    private static float PADDING = 2f;
    public static float HEIGHT_PADDING = 2f;
    public RangeType rangeType;
	public float rangeFloat = 1.0f;
	public Vector3 rangeVector = new Vector3(1.0f, 0.0f, 1.0f);
	public CameraYRotation rotType;
	public float camY;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Get the position of this transform
	public Vector3 GetPosition ()
	{
		Vector3 genPosition = transform.position;
        Vector3 terrainOrigin = Terrain.activeTerrain.GetPosition();
		Vector3 mapSize = Terrain.activeTerrain.terrainData.size;
		switch (rangeType) {
		case RangeType.RT_CIRCLE:
			// A radius of 1 or less keeps the centre. Otherwise the point lands exactly on the
			// circle's edge, not inside it; rangeFloat 5 gives a point 5 units away in a random
			// direction.
			if (rangeFloat > 1.0f) {
				Vector3 rndPoint = (Quaternion.Euler (0.0f, UnityEngine.Random.Range (0.0f, 360.0f), 0.0f) * Vector3.forward).normalized;
				genPosition += rndPoint * rangeFloat;
			}
			break;
		case RangeType.RT_SQUARE:
			// Each axis is randomised on its own, only when its half-extent is above 1;
			// rangeVector.y is never read.
			if (rangeVector.x > 1.0f) {
				genPosition.x += UnityEngine.Random.Range (-rangeVector.x, rangeVector.x);
			}
			if (rangeVector.z > 1.0f) {
				genPosition.z += UnityEngine.Random.Range (-rangeVector.z, rangeVector.z);
			}
			break;
		}


		// For a terrain at x 0 with size 500, X is clamped to 2..498; Y is replaced below.
		genPosition = new Vector3 (Mathf.Clamp (genPosition.x, terrainOrigin.x + PADDING, terrainOrigin.x + mapSize.x - PADDING),
			genPosition.y, 
			Mathf.Clamp (genPosition.z, terrainOrigin.z + PADDING, terrainOrigin.z + mapSize.z - PADDING));

		// The height is the terrain surface at the clamped XZ (sampled relative to the terrain's
		// origin) plus two units, so the unit starts above the ground.
		genPosition.y = terrainOrigin.y + Terrain.activeTerrain.SampleHeight (genPosition) + HEIGHT_PADDING;

		return genPosition;
	}

	// Get the rotation of this transform
	public Quaternion GetRotation()
	{
		return transform.rotation;
	}
		
	// 중심 위치에서 유닛이 있는지 체크
	public bool IsNearEmpty()
	{
		// Sweeps a sphere of radius 10 upward for 10 units from 5 units below the marker against
		// Shared.activeMask. Returns false at the first hit whose own transform has a living
		// ObjectState.
		bool isEmtpy = true;

		RaycastHit[] hits;
		hits = Physics.SphereCastAll ((transform.position - Vector3.up * 5.0f), 10.0f, Vector3.up, 10.0f, Shared.activeMask);
		for (int i = 0; i < hits.Length; ++i) {
			ObjectState state = hits[i].transform.GetComponent<ObjectState>();
			if (state && state.isAlive)
			{
				isEmtpy = false;
				break;
			}
		}

		return isEmtpy;
	}
}
