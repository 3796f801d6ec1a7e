/*
 * Holds inspector references to a trophy tile parent, a player-position object and a plinth
 * Animation, and has no behaviour of its own.
 */
using UnityEngine;

public class TrophyCollectChaber : MonoBehaviour {

	public GameObject trophyTileParent;
	public GameObject playerPosTrophyRun;
	public Animation plinthAnim;
}
