using UnityEngine;

/// <summary>
/// Plain data holder for a path's waypoints and the index of the one being followed; the race
/// scripts do the following themselves.
/// </summary>
public class WayPointsFollow : MonoBehaviour {
	public GameObject[] waypoints;
	public int currentWp;
}
