/*
 * Holds one tile's references: a cliff stopping point, a position marker, a temple door with its
 * animation, and several particle systems. It has no logic.
 */
using UnityEngine;

public class TileObjects : MonoBehaviour {
	public GameObject stoppingPointCliff;
	public GameObject newPosition;
	
	public GameObject templeDoor;
	public Animation templeDoorAnim;
	public ParticleSystem templeDustTopPS;
	public ParticleSystem templeDoorBangPS;
	public ParticleSystem fenceExplodePS;
	public ParticleSystem[] hayExplodePS;
	public ParticleSystem fallingLeavesPS;
}
