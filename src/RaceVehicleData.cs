/*
 * Holds inspector references to a race vehicle's start point, body and animation.
 */
using UnityEngine;
public class RaceVehicleData : MonoBehaviour {
	
	public GameObject startPosGO;
	public GameObject vehicleGO;
	public Animation vehicleAnim;
	
}
