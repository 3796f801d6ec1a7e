using UnityEngine;
using UnityEngine.UI;

public class LiftOpenDoor : MonoBehaviour {
	// Instância dos níveis
	public GameObject[] stages;
	// Esfera
	public GameObject spotGO;
	public int currentStage;
	public int isLifting;
	// Varas do barômetro
	public GameObject[] bars;
	public float noiseLevel;
	
	public void SetNoiseBarLevel(){
		// Calculando as posições mínima e máxima do eixo X no mapa
		float minX = stages[0].transform.localPosition.x;
		// Needs at least six stages.
		float maxX = stages[5].transform.localPosition.x;

		// noiseLevel is scaled by 0.2 so a value of 5 reaches stages[5]; for example, 2.5 gives
		// 0.5 and lands halfway. The result is not clamped.
		float fraction = noiseLevel * 0.2f;
		float finalPos = minX + ((maxX - minX) * fraction);
		
		// Movendo a esfera na posição final em X
		spotGO.transform.localPosition = new Vector3(finalPos, spotGO.transform.localPosition.y, spotGO.transform.localPosition.z);
	}
	
	public void MoveUpLevel(){
		currentStage++;
		// No bounds check, so currentStage must stay within stages.
		LeanTween.move(spotGO, stages[currentStage].transform.position, 0.5f);
	}
	
	public void MoveDownLevel(){
		currentStage--;
		LeanTween.move(spotGO, stages[currentStage].transform.position, 0.5f);
	}

	public void ResetLevel(){
		currentStage = 0;
		// The short duration makes the return nearly instant.
		LeanTween.move(spotGO, stages[currentStage].transform.position, 0.05f);
	}

}
