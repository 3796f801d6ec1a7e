using UnityEngine;

/// <summary>
/// The combine's corn cutter; isStopHarvestingCorn is the scene's setting that stops the cutter.
/// </summary>
public class CornChopper : MonoBehaviour {
	public bool isStopHarvestingCorn;
}
