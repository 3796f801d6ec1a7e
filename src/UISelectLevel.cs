/*
 * Slides the level-select buttons and display panels on and off screen with LeanTween, and turns
 * mouse clicks on those buttons into a level or mode choice. StartBringOnSelectEvent snaps
 * everything to its start positions and arms uiStatusOn, and the next Update starts staggered
 * tweens and advances the status so they start once. StartBringOffSelectEvent arms uiStatusOff the
 * same way, and once its tweens start the in-progress status blocks clicks. A click raycasts from
 * uiCam, stores the course level and pulses the button, and Update waits for that pulse's
 * hasPulsed flag before calling SelectLevel or SelectMode.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISelectLevel : MonoBehaviour {
	/// <summary>
	/// Passed unchanged to SelectLevel and SelectMode.
	/// </summary>
	public bool isZombieWorld;

	public AmazonLevelSelect amazonLS;
	public SFXManager sFX;
	public Camera uiCam;

	public float tweenTime;
	public float tweenTimeMoveInPlace;

	/// <summary>
	/// Index matters: entries 0-5 are the level 1-6 buttons and 6 is the back button, so this needs
	/// at least seven entries, and the three position arrays are read at the same indices.
	/// </summary>
	public GameObject[] selectEventBtnGO;
	public GameObject[] selectEventBtnStartPosGO;
	public GameObject[] selectEventBtnEndPosGO;
	public GameObject[] selectEventBtnFinalPosGO;

	/// <summary>
	/// The start positions serve both as the hidden spot at bring-on and as the destination at
	/// bring-off.
	/// </summary>
	public GameObject[] selectEventDisplayGO;
	public GameObject[] selectEventDisplayEndPosGO;
	public GameObject[] selectEventDisplayStartPosGO;

	/// <summary>
	/// uiStatusOn and uiStatusOff hold the constants below; the two Target fields are not read in
	/// this class.
	/// </summary>
	public int uiStatusOn;
	public int uiStatusOnTarget;
	public int uiStatusOff;
	public int uiStatusOffTarget;

	/// <summary>
	/// 0-5 for the level buttons, 6 for back; set on click and read by Update once the pulse ends.
	/// </summary>
	private int selectedEvent;

	public const int UI_BRING_ON_SELECT_EVENT_START = 40;
	public const int UI_BRING_OFF_SELECT_EVENT_START = 45;
	public const int UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS = 46;


	/// <summary>
	/// 1 while waiting for the clicked button's pulse to finish, 0 otherwise.
	/// </summary>
	private int checkButtonPulseCompleted;

	public void StartBringOnSelectEvent() {
		print("==>StartBringOnSelectEvent()");
		// Snapping to the start positions first means the bring-on tweens always begin from the
		// same place, whatever a previous bring-off left.
		SelectEventOffScreen();
		uiStatusOn = UI_BRING_ON_SELECT_EVENT_START;
	}
	public void SelectEventOffScreen() {
		for(int i = 0; i < selectEventBtnGO.Length; i++) {
			selectEventBtnGO[i].transform.position = selectEventBtnStartPosGO[i].transform.position;
		}
		for(int i = 0; i < selectEventDisplayGO.Length; i++) {
			selectEventDisplayGO[i].transform.position = selectEventDisplayStartPosGO[i].transform.position;

		}
	}

	public void BringOnSelectEvent() {
		if(uiStatusOn == UI_BRING_ON_SELECT_EVENT_START) {
			print("==>BringOnSelectEvent()");
			// Moves the status to 41, so this block runs only on the first Update after arming.
			uiStatusOn ++;
			for(int i = 0; i < selectEventBtnGO.Length; i++) {
				// The duration grows with the index: with tweenTimeMoveInPlace 0.5 and tweenTime
				// 0.1, button 0 takes 0.5 s and button 3 takes 0.8 s, so the items arrive one
				// after another.
				LeanTween.move(selectEventBtnGO[i], selectEventBtnEndPosGO[i].transform.position, tweenTimeMoveInPlace + (i * tweenTime));
			}		
			for(int i = 0; i < selectEventDisplayGO.Length; i++) {
				LeanTween.move(selectEventDisplayGO[i], selectEventDisplayEndPosGO[i].transform.position, tweenTimeMoveInPlace + (i * tweenTime));
			}
		}
	}

	public void StartBringOffSelectEvent() {
		print("==>StartBringOffSelectEvent()");
		uiStatusOff = UI_BRING_OFF_SELECT_EVENT_START;
	}
	public void BringOffSelectEvent() {
		if(uiStatusOff == UI_BRING_OFF_SELECT_EVENT_START) {
			print("==>BringOffSelectEvent()");
			// No method in this class resets this value, so the click guard below stays closed
			// from here on.
			uiStatusOff = UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS;
			for(int i = 0; i < selectEventBtnGO.Length; i++) {
				// Buttons leave to their final positions, not back to their start positions.
				LeanTween.move(selectEventBtnGO[i], selectEventBtnFinalPosGO[i].transform.position, tweenTimeMoveInPlace + (i * tweenTime));
			}	
			for(int i = 0; i < selectEventDisplayGO.Length; i++) {
				LeanTween.move(selectEventDisplayGO[i], selectEventDisplayStartPosGO[i].transform.position, tweenTimeMoveInPlace + (i * tweenTime));
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// Both run every frame but act only when their status has just been armed.
		BringOnSelectEvent();
		BringOffSelectEvent();


		
		// The choice waits until the button reports hasPulsed, so its animation plays first;
		// clearing both flags makes the action fire once per click.
		if(checkButtonPulseCompleted == 1 && selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().hasPulsed) {
			selectEventBtnGO[selectedEvent].GetComponent<BlindScaleProfile>().hasPulsed = false;
			checkButtonPulseCompleted = 0;
			print("=>checkButtonPulseCompleted:: selectedEvent = " + selectedEvent);
			// Indices 0-5 call SelectLevel, as the level was already stored in currentCourseLevel
			// at click time; 6 calls SelectMode.
			if(selectedEvent == 0) {
				amazonLS.SelectLevel(isZombieWorld);
			} else if(selectedEvent == 1) {
				amazonLS.SelectLevel(isZombieWorld);
			} else if(selectedEvent == 2) {
				amazonLS.SelectLevel(isZombieWorld);
			} else if(selectedEvent == 3) {
				amazonLS.SelectLevel(isZombieWorld);
			} else if(selectedEvent == 4) {
				amazonLS.SelectLevel(isZombieWorld);
			} else if(selectedEvent == 5) {
				amazonLS.SelectLevel(isZombieWorld);
			} else if(selectedEvent == 6) {
				amazonLS.SelectMode(isZombieWorld);
			}

		}

		if(Input.GetMouseButtonDown(0)) {
			RaycastHit hit;
			// Only colliders within 100 units are hit, and buttons are matched by GameObject name,
			// so a renamed button stops responding.
			Ray ray = uiCam.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit, 100f)) {
				Debug.Log("You selected the " + hit.transform.name); // ensure you picked right object
				// tie to raycast
				if(hit.transform.name == "Back Button") {			
					// A second click before the pulse ends replaces selectedEvent, so only the
					// last clicked button acts.
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {
						checkButtonPulseCompleted = 1;
						selectedEvent = 6;	
						selectEventBtnGO[6].GetComponent<BlindScaleProfile>().Pulse();
					}
				} else if(hit.transform.name == "Select Level 1 Button") {			
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {		
						// The level is 1-based while selectedEvent is 0-based: Level 1 gives
						// currentCourseLevel 1 and selectedEvent 0; the profile is written now,
						// before the pulse finishes.
						amazonLS.currentCourseLevel = 1;
						PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
						checkButtonPulseCompleted = 1;
						selectedEvent = 0;	
						selectEventBtnGO[0].GetComponent<BlindScaleProfile>().Pulse();
					}
				} else if(hit.transform.name == "Select Level 2 Button") {			
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {
						amazonLS.currentCourseLevel = 2;
						PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
						checkButtonPulseCompleted = 1;
						selectedEvent = 1;	
						selectEventBtnGO[1].GetComponent<BlindScaleProfile>().Pulse();
					}
				} else if(hit.transform.name == "Select Level 3 Button") {			
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {
						amazonLS.currentCourseLevel = 3;
						PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
						checkButtonPulseCompleted = 1;
						selectedEvent = 2;	
						selectEventBtnGO[2].GetComponent<BlindScaleProfile>().Pulse();
					}
				} else if(hit.transform.name == "Select Level 4 Button") {			
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {
						print("amazonLS.currentCourseLevel = 4, amazonLS.currentPlayerProfile = " + amazonLS.currentPlayerProfile);
						amazonLS.currentCourseLevel = 4;
						PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
						// Reads the stored course back only to log it.
						print ("returned course level = " + PlayerProfiles.GetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile));
						checkButtonPulseCompleted = 1;
						selectedEvent = 3;	
						selectEventBtnGO[3].GetComponent<BlindScaleProfile>().Pulse();
					}
				} else if(hit.transform.name == "Select Level 5 Button") {			
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {
						amazonLS.currentCourseLevel = 5;
						PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
						checkButtonPulseCompleted = 1;
						selectedEvent = 4;	
						selectEventBtnGO[4].GetComponent<BlindScaleProfile>().Pulse();
					}
				} else if(hit.transform.name == "Select Level 6 Button") {			
					if(uiStatusOff != UI_BRING_OFF_SELECT_EVENT_IN_PROGRESS) {
						amazonLS.currentCourseLevel = 6;
						PlayerProfiles.SetPlayerCurrentRaceCourse(amazonLS.currentPlayerProfile, amazonLS.currentCourseLevel);
						checkButtonPulseCompleted = 1;
						selectedEvent = 5;	
						selectEventBtnGO[5].GetComponent<BlindScaleProfile>().Pulse();
					}
				}
			}
		}


	}
}
