using UnityEngine;

/// <summary>
/// Scene data for building a course: the tile map holding the routes, the tile pitch, and per
/// tile id the altitude change (trackPosY) and the run length (trackDistRun).
/// </summary>
public class CourseData : MonoBehaviour {
	public WorldTileMap course;
	public float trackSizeX;
	public float trackSizeY;
	public float[] trackPosY;
	public float[] trackDistRun;
}
