/*
 * Holds an inspector-assigned array of chase GameObjects and has no behaviour of its own.
 */
using UnityEngine;

public class ZombieChaseTileObjects : MonoBehaviour {

	public GameObject[] chaseGO;
}
