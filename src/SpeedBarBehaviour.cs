using UnityEngine;

/// <summary>
/// The runner's speed bar: SetSpeed lights that many of its units (0 to 5), the boost unit is
/// toggled on its own.
/// </summary>
public class SpeedBarBehaviour : MonoBehaviour {
	public GameObject[] speedUnitsGO;
	public GameObject speedBoostUnitGO;

	public void ShowSpeedBar () {
		LeanTween.cancel(gameObject);
		transform.localScale = Vector3.one;
		SetSpeed(0);
	}

	public void HideSpeedBar () {
		LeanTween.scaleY(gameObject, 0f, 1f);
	}

	public void SetSpeed (int speed) {
		for(int i = 0; i < speedUnitsGO.Length; i++) {
			speedUnitsGO[i].SetActive(i < speed);
		}
	}

	public void ToggleSpeedBoostUnit (bool isOn) {
		speedBoostUnitGO.SetActive(isOn);
	}
}
