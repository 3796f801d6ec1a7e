using UnityEngine;

/// <summary>
/// The combine's corn cutter; isStopHarvestingCorn is set once the combine stops cutting.
/// </summary>
public class CornChopper : MonoBehaviour {
	public bool isStopHarvestingCorn;
}
