/*
 * Pans a cinematic camera between pairs of marker transforms. StartStadiumCamHigh or
 * StartStadiumCamLow cancels any tween on the camera, snaps it to the left marker and sets
 * camstatus. The next Update then starts a 24-second local rotation toward the right marker and
 * sets status 3, so the tween starts only once. A big-screen camera is switched off once more than
 * five seconds pass after a start or a pause.
 */
using UnityEngine;

public class StadiumCam : MonoBehaviour {
	public GameObject cineCam;
	private Transform cineCamTransform;
	public GameObject bigScreenCam;
	
	public GameObject leftPanHigh;
	private Transform leftPanHighTransform;
	public GameObject rightPanHigh;
	private Transform rightPanHighTransform;
	
	public GameObject leftPanLow;
	private Transform leftPanLowTransform;
	public GameObject rightPanLow;
	private Transform rightPanLowTransform;
	
	private int camstatus;
	private Vector3 currentAngle;
	private Vector3 targetAngle;
	private float elapsedTime;
	
	void Start() {
		// The transforms are cached here, so Start must run before either start method is called.
		cineCamTransform = cineCam.transform;
		leftPanHighTransform = leftPanHigh.transform;
		rightPanHighTransform = rightPanHigh.transform;
		leftPanLowTransform = leftPanLow.transform;
		rightPanLowTransform = rightPanLow.transform;
	}
	
	public void Stop() {
		cineCam.SetActive(false);
	}
	
	public void StartStadiumCamHigh() {
		// Cancels this camera's tweens, so a pan in progress does not fight the new one.
		LeanTween.cancel(cineCam);
		
		if(!cineCam.activeSelf) { 
			cineCam.SetActive(true); 
		}
		cineCamTransform.position = leftPanHighTransform.position;
		cineCamTransform.rotation = leftPanHighTransform.rotation;
		targetAngle = rightPanHighTransform.eulerAngles;
		camstatus = 1;
		elapsedTime = 0.0f;
	}
	
	public void StartStadiumCamLow() {
		LeanTween.cancel(cineCam);
		
		if(!cineCam.activeSelf) { 
			cineCam.SetActive(true); 
		}
		cineCamTransform.position = leftPanLowTransform.position;
		cineCamTransform.rotation = leftPanLowTransform.rotation;
		targetAngle = rightPanLowTransform.eulerAngles;
		camstatus = 2;
		elapsedTime = 0.0f;
	}
	
	void Update() {
		elapsedTime += Time.deltaTime;
	
		if(camstatus == 1) {
			// Status 3 means the tween is running and needs nothing more each frame.
			LeanTween.rotateLocal(cineCam, rightPanHighTransform.eulerAngles, 24.0f);
			camstatus = 3;
		}
		else if(camstatus == 2) {
			LeanTween.rotateLocal(cineCam, rightPanLowTransform.eulerAngles, 24.0f);
			camstatus = 3;
		}
		
		if(elapsedTime > 5.0f && bigScreenCam.activeSelf) {
			bigScreenCam.SetActive(false);
		}
	}
	
	/// <summary>
	/// Pausing shows the big-screen camera again and restarts the timer, so after resuming it shows
	/// for five more seconds.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus == true) { 
			bigScreenCam.SetActive(true);
		}
		elapsedTime = 0.0f;
	}
}
