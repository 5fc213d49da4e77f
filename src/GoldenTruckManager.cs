// GoldenTruckManager: marks the golden truck prefab; StageGoldenTruck places it through its transform.
using UnityEngine;

public class GoldenTruckManager : MonoBehaviour
{
}
