using UnityEngine;

/// <summary>
/// The steep mud slope (tile 33): moves the runner up or down the slope one stage at a time,
/// over the given time. isClimbing is 1 while the runner moves.
/// </summary>
public class ClimbMudSteep : MonoBehaviour {
	public GameObject runnerGO;
	public GameObject[] stages;
	public int currentStage;
	public int isClimbing;

	public void MoveUpLevel (float time) {
		MoveToStage(currentStage + 1, time);
	}

	public void MoveDownLevel (float time) {
		MoveToStage(currentStage - 1, time);
	}

	void MoveToStage (int stage, float time) {
		if(stage < 0 || stage >= stages.Length) {
			return;
		}
		currentStage = stage;
		isClimbing = 1;
		LeanTween.move(runnerGO, stages[stage].transform.position, time);
		LeanTween.delayedCall(time, () => {
			isClimbing = 0;
		});
	}
}
