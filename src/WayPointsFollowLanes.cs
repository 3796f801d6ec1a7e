using UnityEngine;

/// <summary>
/// Plain data holder for the index of the lane waypoint being followed.
/// </summary>
public class WayPointsFollowLanes : MonoBehaviour {
	public int currentWp;
}
