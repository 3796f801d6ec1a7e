using UnityEngine;

/// <summary>
/// Plain data holder for the point a tile's jump lands on.
/// </summary>
public class JumpPoint : MonoBehaviour {
	public GameObject jumpPoint;
}
