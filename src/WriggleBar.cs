/*
 * Slides a marker object vertically between a minimum and a maximum anchor in proportion to
 * currentTime over timeToBreak. ResetLevel snaps it back to the minimum anchor and zeroes the
 * timer.
 */
using UnityEngine;

public class WriggleBar : MonoBehaviour
{
	public GameObject spotGO;
	public GameObject minPosGO;
	public GameObject maxPosGO;
	
	public float timeToBreak;
	public float currentTime;
	
	public void ResetLevel()
	{
		spotGO.transform.position = new Vector3(minPosGO.transform.position.x, minPosGO.transform.position.y, minPosGO.transform.position.z);
		currentTime = 0.0f;
		
	}
	
	void Update()
	{
        float timeElapsedFraction = currentTime / timeToBreak;
		
		// The fraction is not clamped, so with timeToBreak 4 and currentTime 6 the marker sits 1.5
		// spans above the minimum anchor.
		float barMoveAmount = (maxPosGO.transform.position.y - minPosGO.transform.position.y) * timeElapsedFraction;

		spotGO.transform.position = new Vector3(minPosGO.transform.position.x, minPosGO.transform.position.y + barMoveAmount, minPosGO.transform.position.z);
	}
	
}
