/*
 * Holds a reference to one camera object, with no logic.
 */
using UnityEngine;

public class TilePrefabCam : MonoBehaviour {
	public GameObject prefabCam;
}
