using UnityEngine;

/// <summary>
/// Moves the race camera (gameCam) between the scene's preset positions. Each preset in camPosition
/// is a marker in the scene (on the runner for the follow views); the camera is parented to the
/// chosen marker so it follows it. camPosition order: 0 run, 1 race, 2 race 400 m, 3 medal, 4 replay,
/// 5 finish, 6 finish 400 m, 7 zip, 8 jump up, 9 jump down.
/// </summary>
public class CamDirector : MonoBehaviour {
	public GameObject gameCam;
	public Camera gameCamera;
	public GameObject[] camPosition;
	public int singleLapCamStatus;
	private int currentCam = -1;

	void Start () {
		if (gameCamera == null && gameCam != null) {
			gameCamera = gameCam.GetComponent<Camera>();
		}
	}

	private void MoveTo (int index) {
		if (gameCam == null || camPosition == null || index >= camPosition.Length || camPosition[index] == null) {
			return;
		}
		currentCam = index;
		gameCam.transform.SetParent(camPosition[index].transform, false);
		gameCam.transform.localPosition = Vector3.zero;
		gameCam.transform.localRotation = Quaternion.identity;
	}

	public void SetRunCam () { MoveTo(0); }
	public void SetRaceCam () { MoveTo(1); }
	public void SetRaceCam400m () { singleLapCamStatus = 1; MoveTo(2); }
	public void SetMedalCam () { MoveTo(3); }
	public void SetReplayCam () { MoveTo(4); }
	public void FinishCam () { MoveTo(5); }
	public void FinishCam400m () { singleLapCamStatus = 2; MoveTo(6); }
	public void ZipCam () { MoveTo(7); }
	public void JumpUpCam () { MoveTo(8); }
	public void JumpDownCam () { MoveTo(9); }
}
