/*
 * Holds step objects and a current-step index, with no logic.
 */
using UnityEngine;

public class SteepSteps : MonoBehaviour {
	public GameObject[] steps;
	public int currentStep;
}
