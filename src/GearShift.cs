/*
 * Draws an on-screen gear indicator each GUI pass: six rows from gear 5 at the top to gear 0 at
 * the bottom, centred vertically near the right edge. Each row has a gear cell, highlighted when
 * it is the runner's current gear, and a target cell beside it, highlighted when it is the target
 * gear. Sizes are set for a 1024-pixel-wide screen and scaled once in Start.
 */
using UnityEngine;


public class GearShift : MonoBehaviour {
	public RunnerMoveControl playerRMC;
	
	public float gearGapX;
	public float gearW;
	public Texture[] gearNumImage;
	public Texture[] gearBgImage;
	public Texture[] gearTargetImage;
	
	/// <summary>
	/// Ratio of screen width to 1024; for example, on a 2048-wide screen a gearW of 64 becomes 128.
	/// </summary>
	private float scalingX;
	
	void Start () {
		// gearGapX and gearW are scaled in place, so Start must run only once per component or the
		// sizes compound.
		scalingX=Screen.width/1024f;//landscape
		
		gearGapX = gearGapX*scalingX;
		gearW = gearW*scalingX;
		
	}
	
	private void DrawGears() {
		// Two cells and two gaps fit between xPos and the right edge.
		float xPos = Screen.width-gearW*2-gearGapX*2;
		// Rows are gearW+gearGapX apart; the top row starts 3 cells and 2.5 gaps above centre and
		// the bottom row ends the same distance below. Screen.height/2 is integer division.
		float yPos = Screen.height/2-gearW*3-gearGapX*2.5f;
		
		// Index 1 of the background and target arrays is the highlighted image and index 0 the
		// normal one.
		if (playerRMC.currentGear==5) GUI.DrawTexture(new Rect (xPos, yPos, gearW,gearW), gearBgImage[1]);
		else GUI.DrawTexture(new Rect (xPos, yPos, gearW,gearW), gearBgImage[0]);
		
		if (playerRMC.targetGear==5) GUI.DrawTexture(new Rect (xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[1]);
		else GUI.DrawTexture(new Rect (xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[0]);
		
			
		// Immediate-mode GUI draws in call order, so the gear number image lands on top of its
		// background in the same rect.
		GUI.DrawTexture(new Rect (xPos, yPos, gearW,gearW), gearNumImage[5]);
		
		
		yPos = Screen.height/2-gearW*2-gearGapX*1.5f;
		
		if (playerRMC.currentGear==4) GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[1]);
		else GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[0]);
		
		if (playerRMC.targetGear==4) GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[1]);
		else GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[0]);
		
		GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearNumImage[4]);
		
		
		yPos = Screen.height/2-gearW*1-gearGapX*0.5f;
		
		if (playerRMC.currentGear==3) GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[1]);
		else GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[0]);
		
		if (playerRMC.targetGear==3) GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[1]);
		else GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[0]);
		
		GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearNumImage[3]);
		
		
		yPos = Screen.height/2+gearW*0+gearGapX*0.5f;
		
		if (playerRMC.currentGear==2) GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[1]);
		else GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[0]);
		
		if (playerRMC.targetGear==2) GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[1]);
		else GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[0]);
		
		GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearNumImage[2]);
		
		
		yPos = Screen.height/2+gearW*1+gearGapX*1.5f;
		
		if (playerRMC.currentGear==1) GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[1]);
		else GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[0]);
		
		if (playerRMC.targetGear==1) GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[1]);
		else GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[0]);
		
		GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearNumImage[1]);
		
		
		yPos = Screen.height/2+gearW*2+gearGapX*2.5f;
		
		if (playerRMC.currentGear==0) GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[1]);
		else GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearBgImage[0]);
		
		if (playerRMC.targetGear==0) GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[1]);
		else GUI.DrawTexture(new Rect ( xPos+gearW+gearGapX, yPos, gearW,gearW), gearTargetImage[0]);
		
		GUI.DrawTexture(new Rect ( xPos, yPos, gearW,gearW), gearNumImage[0]);
	}
	
	/// <summary>
	/// Redraws the whole indicator on every GUI event.
	/// </summary>
	void OnGUI () {
		DrawGears();	
	}
}
