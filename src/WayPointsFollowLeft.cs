using UnityEngine;

/// <summary>
/// Plain data holder for the left lane's waypoints on a vehicle tile.
/// </summary>
public class WayPointsFollowLeft : MonoBehaviour {
	public GameObject[] waypoints;
}
