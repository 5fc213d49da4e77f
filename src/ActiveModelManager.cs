// ActiveModelManager: on the player's tank; holds its model (the child with "turret0").
using UnityEngine;

public class ActiveModelManager : MonoBehaviour
{
	public GameObject model;
}
