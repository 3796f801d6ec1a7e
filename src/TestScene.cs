/*
 * Shows the state of a mat controller read through BTButtonDetector. Each physics step reads one
 * input code and records press and release for powerup, left foot and right foot; OnGUI draws the
 * matching images. A home button, sized by screen width, stops monitoring and loads the world
 * select scene when a click lands inside it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TestScene : MonoBehaviour {
	private int codePowerupDown;
	private int codePowerupUp;
	
	private int codeLeftFootDown;
	private int codeLeftFootUp;
	
	private int codeRightFootDown;
	private int codeRightFootUp;
	
	public Texture[] matLeftImage;
	public Texture[] matRightImage;
	public Texture[] garnorenPowerUpImage;
	
	public Button2D homeBtn;
	
	private float scalingX;
	
	public float garnorenButtonW;
	public float garnorenButtonH;
	
	public float debugButtonW;
	public float debugButtonH;
	public float debugButtonGapX;
	public float debugButtonGapY;
	
	// Set by a click in Update and read in FixedUpdate, as a frame may run no physics step.
	private bool homeClicked;
	
	void Start() {
		// Sizes are authored for a screen 1024 pixels wide. At width 2048, scalingX is 2, so a
		// 100-pixel button becomes 200. Heights use the same factor, so shapes keep their ratio.
		scalingX = Screen.width / 1024.0f;
		garnorenButtonW = garnorenButtonW * scalingX;
		garnorenButtonH = garnorenButtonH * scalingX;
		debugButtonW = debugButtonW * scalingX;
		debugButtonH = debugButtonH * scalingX;
		debugButtonGapX = debugButtonGapX * scalingX;
		debugButtonGapY = debugButtonGapY * scalingX;
		
		float py = debugButtonH * 0.5f + debugButtonGapY;
		float px = debugButtonW * 0.5f + debugButtonGapX;
		
		homeBtn.SetUpRect(px, py, debugButtonW, debugButtonH);
		
		// Monitoring starts here and is stopped only on the way out through the home button.
		BTButtonDetector.Init();
		BTButtonDetector.StartMonitoring();
	}
	
	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			homeClicked = true;
		}
	}
	
	void FixedUpdate() {
		// One code is read per step. Each pair of flags flips together, so at most one image of a
		// pair shows, and both stay 0 until the first event.
		BT_MAT_CODE result = BTButtonDetector.GetInput();
		
		if(result == BT_MAT_CODE.POWERUP) {
			codePowerupDown = 1;
			codePowerupUp = 0;
		}
		if(result == BT_MAT_CODE.POWERUP_RELEASED) {
			codePowerupDown = 0;
			codePowerupUp = 1;
		}
		
		if(result == BT_MAT_CODE.LEFT_PRESSED) {
			codeLeftFootUp = 0;
			codeLeftFootDown = 1;
		}
		if(result == BT_MAT_CODE.LEFT_RELEASED) {
			codeLeftFootUp = 1;
			codeLeftFootDown = 0;
		}
		
		if(result == BT_MAT_CODE.RIGHT_PRESSED) {
			codeRightFootUp = 0;
			codeRightFootDown = 1;
		}
		if(result == BT_MAT_CODE.RIGHT_RELEASED) {
			codeRightFootUp = 1;
			codeRightFootDown = 0;
		}
		
		if(homeClicked) {
			homeClicked = false;
			// The flag is cleared whether or not the click was inside the button.
			if(homeBtn.IsInside()) {
				homeBtn.Press();
				BTButtonDetector.StopMonitoring();
				SceneManager.LoadScene("Select World");
			}
		}
	}
	
	void OnGUI() {
		// Powerup images sit side by side at the bottom centre. Foot images form a 2 by 2 grid at
		// screen centre: left column for the left foot, top row for pressed, bottom row for
		// released. Indices 1 and 2 are used, so each mat array needs three entries.
		if(codePowerupDown == 1) {
			GUI.DrawTexture(new Rect(Screen.width/2 - garnorenButtonW - debugButtonGapX/2.0f, Screen.height - garnorenButtonH - debugButtonGapX/2.0f, garnorenButtonW, garnorenButtonH), garnorenPowerUpImage[0]);
		}	
		if(codePowerupUp == 1) {
			GUI.DrawTexture(new Rect(Screen.width/2 + debugButtonGapX/2.0f, Screen.height - garnorenButtonH - debugButtonGapX/2.0f, garnorenButtonW, garnorenButtonH), garnorenPowerUpImage[1]);
		}	
		
		if(codeLeftFootDown == 1) {
			GUI.DrawTexture(new Rect(Screen.width/2 - debugButtonW - debugButtonGapX/2.0f, Screen.height/2 - debugButtonW - debugButtonGapX/2.0f, debugButtonW, debugButtonW), matLeftImage[1]);
		}	
		if(codeLeftFootUp == 1) {
			GUI.DrawTexture(new Rect(Screen.width/2 - debugButtonW - debugButtonGapX/2.0f, Screen.height/2 + debugButtonGapX/2.0f, debugButtonW, debugButtonW), matLeftImage[2]);
		}	
		if(codeRightFootDown == 1) {
			GUI.DrawTexture(new Rect(Screen.width/2 + debugButtonGapX/2.0f, Screen.height/2 - debugButtonW - debugButtonGapX/2.0f, debugButtonW, debugButtonW), matRightImage[1]);
		}	
		if(codeRightFootUp == 1) {
			GUI.DrawTexture(new Rect(Screen.width/2 + debugButtonGapX/2.0f, Screen.height/2 + debugButtonGapX/2.0f, debugButtonW, debugButtonW), matRightImage[2]);
		}
		
		homeBtn.Draw();
	}
}
