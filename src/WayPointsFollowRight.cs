using UnityEngine;

/// <summary>
/// Plain data holder for the right lane's waypoints on a vehicle tile.
/// </summary>
public class WayPointsFollowRight : MonoBehaviour {
	public GameObject[] waypoints;
}
