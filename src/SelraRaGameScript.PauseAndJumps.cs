using UnityEngine;
using UnityEngine.UI;
#if UNITY_EDITOR
using UnityEditor;
#endif

public partial class SelraRaGameScript : MonoBehaviour {

    void OnApplicationPause(bool pauseStatus) {
        if (pauseStatus) {
            PlayerPrefs.Save();
        }
    }

    int JumpHopCheck(int footFeet) {

        int hopResult = -1;

        if (hopScotches.currentHopStone < hopScotches.hopStones.Length) {

            if (hopScotches.hopStoneType[hopScotches.currentHopStone] == footFeet) {
                hopResult = 1;
            } else {
                hopResult = 0;
                sFX.ceilingDropSingle = 0;
            }

        } else {
            hopResult = -1;
        }
        return hopResult;
    }

    void MightyGymEffect() {
        Color whitePlaneColor;
        if (isMightyGymEffectStatus == 1) {
            
            alphaValuePlane += Time.deltaTime * 2f;
            whitePlaneColor = new Color(255, 255, 255, alphaValuePlane);
            if (alphaValuePlane >= 1) {
                
                alphaValuePlane = 1;
                isMightyGymEffectStatus = 2;
                hyperspaceTubeGO.SetActive(true);
                sFX.PowerUp();
            }
            whitoutGO.GetComponent<Renderer>().material.color = whitePlaneColor;

        } else if (isMightyGymEffectStatus == 2) {
    
            alphaValuePlane -= Time.deltaTime * 2f;
            if (alphaValuePlane <= 0) {
                alphaValuePlane = 0;
            }
            whitePlaneColor = new Color(255, 255, 255, alphaValuePlane);
            whitoutGO.GetComponent<Renderer>().material.color = whitePlaneColor;

        } else if (isMightyGymEffectStatus == 3) {
            
            alphaValuePlane += Time.deltaTime * 2f;
            whitePlaneColor = new Color(255, 255, 255, alphaValuePlane);
            whitoutGO.GetComponent<Renderer>().material.color = whitePlaneColor;
            if (alphaValuePlane >= 1) {
                alphaValuePlane = 1;
                isMightyGymEffectStatus = 4;
                hyperspaceTubeGO.SetActive(false);
                athleteAnim.isMightyGymEffect = false;
            }

        } else if (isMightyGymEffectStatus == 4) {
            
            alphaValuePlane -= Time.deltaTime * 2f;
            if (alphaValuePlane <= 0) {
                alphaValuePlane = 0;
            }
            whitePlaneColor = new Color(255, 255, 255, alphaValuePlane);
            whitoutGO.GetComponent<Renderer>().material.color = whitePlaneColor;
            if (alphaValuePlane <= 0) {
                alphaValuePlane = 0;
                isMightyGymEffectStatus = 0;
            }
        }
    }

}
