using UnityEngine;

/// <summary>
/// Marks a tile with its index into ZombieTilePrefab names.
/// </summary>
public class ZombieTileInfo : MonoBehaviour {

	public int tileTypeNum; // use this to identify the tile type
	
}
