/*
 * Holds an inspector-set array of coin tile objects for other scripts to read.
 */
using UnityEngine;

public class CoinTileStore : MonoBehaviour {
	
	public GameObject[] coinTileGO;
}
