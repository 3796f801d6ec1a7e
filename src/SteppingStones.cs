/*
 * Holds stones, a current-stone index, lily pad animations and ripple systems, with no logic.
 */
using UnityEngine;

public class SteppingStones : MonoBehaviour {
	public GameObject[] stones;
	public int currentStone;
	public Animation[] lillyPadAnim;
	public ParticleSystem[] lillyPadRipplePS;
}
