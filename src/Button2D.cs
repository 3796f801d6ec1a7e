using UnityEngine;

/// <summary>
/// Drawn with IMGUI from Draw, which must be called from an OnGUI; buttonX/buttonY are the button's
/// centre in GUI space, y measured down from the top of the screen.
/// </summary>
public class Button2D : MonoBehaviour {
	
	//button image
	public Texture btnImage;
	public Texture btnSelectedImage;
	
	//button dimensions
	public float buttonW;
	public float buttonH;
	public float buttonGapX;
	public float buttonGapY;
	
	//button position
	public float buttonX;
	public float buttonY;
	
	//button state
	public bool disable;
	public bool hide;
	public bool selectable;
	public bool isSelected;
	
	//lock status
	public bool isLocked;
	public Texture lockImage;
	public float lockW;
	public float lockH;
	private float alphaValue;
	
	// Effects
	public int appearStatus; //0=normal, 1=waiting to appear, 2=fading in, 10/11=waiting to slide on, 100/110=sliding on
	private float origButtonX;
	private float slideSpeed;
	
	//sfx
	public AudioClip sndButtonClick;
	public AudioSource audioSource;
	
	//Button pressed effects
	public int buttonPressed;
	private float btnElapsedTime;
	public float btnScalePercent; //how much to scale the button when pressed
	public float btnScaleSpeed;	  //how fast to scale it back and forth
	public float btnScaleFactor;
	public float perFrameScale;
	public int nextClicked;
	public float factor;
	
	//appear effect
	private float elapsedTimeAppear;
	private float elapsedTimeAppearMax;
	
	//settings - audio
	public int settingsAudioSFX;
	
	//for scaling images and positions dynamically
	private float scalingX;
	
	//button has rectangular shape
	public void SetUpRect(float xpos, float ypos, float width, float height){
		buttonW = width;
		buttonH = height;
		buttonX = xpos;
		buttonY = ypos;
		
		//0.15f => 15 percent of button w, then we scale 30 frames, or half second * btnscalespeed
		//used for press effect
		CalculatePerFrameScale(1);
	}
	
	
	//button has circle shape 
	public void SetUp(float xpos, float ypos, float diameter){
		buttonW = diameter;
		buttonH = diameter;
		buttonX = xpos;
		buttonY = ypos;
		
		//0.15f => 15 percent of button w, then we scale 30 frames, or half second * btnscalespeed
		//used for press effect
		CalculatePerFrameScale(1);
	}
	
	
	//used for press effect
	void CalculatePerFrameScale(float f){
		
		factor = f;
		
		// Example: buttonW 100, btnScalePercent 15, btnScaleSpeed 0.5, factor 1 gives 15 / 15 = 1
		// pixel per frame, so 15 frames of growth add 15 pixels.
		float totalGrowth 	= buttonW * (btnScalePercent * 0.01f);
		// A larger factor spreads the same growth over more frames, so the appear effect (factor
		// 4) scales four times slower per frame.
		float scaleFrames = 30 * (btnScaleSpeed * factor);
		perFrameScale = totalGrowth/scaleFrames;
	}
	
	void Start(){
		
		//button coordinates based on a reference screen width of 1024
		scalingX  = (float)Screen.width / 1024.0f;
		lockW *= scalingX;
		lockH *= scalingX;
	}

	//when the user presses this button
	public void Press(){
		// Ignored while any press or release effect runs, so repeated calls during the animation
		// neither replay the sound nor toggle the selection twice.
		if(buttonPressed == 0)
		{
			nextClicked = 1;
			buttonPressed = 1;
			btnElapsedTime = 0.0f;
			
			if(settingsAudioSFX == 1)
			{
				// audioSource must be assigned whenever settingsAudioSFX is 1.
				audioSource.clip = sndButtonClick;
			 	audioSource.Play();
			}
			
			isSelected = !isSelected;			
		}
	}
	
	//check if mouse is inside circular button
	public bool IsInsideCircle(){
		float a = (Input.mousePosition.x - buttonX);
		// Input.mousePosition has y up from the bottom, while buttonY is measured from the top, so
		// y is flipped first.
		float b = (Screen.height - Input.mousePosition.y - buttonY);
		
		float d = Mathf.Sqrt(a*a+b*b);
	
		if(d <= buttonW*0.5f && disable == false)
		{
			return true; 
		}
		return false;
	}
	
	//check if mouse is inside circular button with chosen diameter instead of width
	public bool IsInsideCircleD(){
		float a = (Input.mousePosition.x - buttonX);
		float b = (Screen.height - Input.mousePosition.y - buttonY);
		
		float d = Mathf.Sqrt(a*a+b*b);
	
		// Uses the height as the diameter, for buttons whose width and height differ.
		if(d <= buttonH*0.5f && disable == false)
		{
			return true; 
		}
		return false;
	}
	
	//check if touch position is inside rectangular button
	public bool IsTouchInside(float xpos, float ypos){
		// The button is centred on buttonX/buttonY, so the left edge is buttonX - buttonW/2; ypos
		// is flipped like the mouse.
		if(xpos >= buttonX-buttonW/2.0f && 
		   xpos <= (buttonX-buttonW/2.0f)+buttonW && 
		   (Screen.height-ypos) >= buttonY-buttonH/2.0f && 
		   (Screen.height-ypos) <= (buttonY-buttonH/2.0f)+buttonH){
			
			
			return true;
		}
		
		return false;
	}
	
	//check if mouse is inside rectangular button
	public bool IsInside(){
		if(Input.mousePosition.x >= buttonX-buttonW/2.0f && 
		   Input.mousePosition.x <= (buttonX-buttonW/2.0f)+buttonW && 
		   (Screen.height-Input.mousePosition.y) >= buttonY-buttonH/2.0f && 
		   (Screen.height-Input.mousePosition.y) <= (buttonY-buttonH/2.0f)+buttonH)
			return true;
		
		return false;
	}
	
	/*
	 * visual effects      
	 * 
	 * normal = 0
	 * pressed down = 10, held = 11
	 * released = 20
	 * enlarge then shrink then return to normal = 1, 2
	 */
	
	//when pressed down
	public void PressedDown(){
		if(buttonPressed !=10)
		{
			buttonPressed = 10;
			btnElapsedTime = 0.0f;
		}
	}
	
	//when released
	public void ReleasedUp(){
		if(buttonPressed !=20)
		{
			buttonPressed = 20;
			btnElapsedTime = 0.0f;
		}
	}
	
	void Update() {
		
		if(buttonPressed == 10) //pressed phase
		{
			btnElapsedTime += Time.deltaTime;
			
			// Growth is per frame but the phase ends on elapsed time, so the final size depends on
			// the frame rate.
			btnScaleFactor += perFrameScale;
			
			if(btnElapsedTime > btnScaleSpeed)
			{
				// State 11 holds the enlarged size until ReleasedUp starts shrinking it.
				buttonPressed = 11; //when pressed, scale then lock this state
			}
			
		}
	
		
		else if(buttonPressed == 20) //released phase
		{
			btnElapsedTime += Time.deltaTime;
			btnScaleFactor -= perFrameScale;
			if(btnElapsedTime > btnScaleSpeed)
			{
				buttonPressed = 0; //return to normal mode
				btnElapsedTime = 0.0f;
				// Reset to exactly zero because per-frame growth and shrink counts can differ and
				// leave a leftover size.
				btnScaleFactor = 0.0f;
			}
			
		}
		else if(buttonPressed == 1)
		{
			// nextClicked stays 2 until the shrink phase finishes, marking the click effect as
			// still running.
			nextClicked = 2;
			btnElapsedTime += Time.deltaTime;
			btnScaleFactor += perFrameScale;
			if(btnElapsedTime > btnScaleSpeed)
			{
				buttonPressed = 2; //when pressed, enlarge for a few frames then shrink
				btnElapsedTime = 0.0f;
			}
		}
		
		else if(buttonPressed == 2)
		{
			btnElapsedTime += Time.deltaTime;
			btnScaleFactor -= perFrameScale;
			if(btnElapsedTime > btnScaleSpeed)
			{
				buttonPressed = 0; //return to normal mode
				nextClicked = 0;
				btnElapsedTime = 0.0f;
				btnScaleFactor = 0.0f;
			}
		}
	}
	
	public void Appear(float delay){
		elapsedTimeAppearMax = delay;
		elapsedTimeAppear = 0.0f;
		appearStatus = 1;
		
	}
	
	public void SlideOn(float delay, int direction)
	{
		elapsedTimeAppearMax = delay;
		elapsedTimeAppear = 0.0f;
		
		// Any direction other than 0 or 1 leaves appearStatus unchanged.
		if(direction == 0)
		{
			appearStatus = 11; //slide in from left
		}
		if(direction == 1)
		{
			appearStatus = 10; //slide in from right
		}
	}
	
	public void Draw(){
		
		if(hide == false)
		{
		
			// Timing advances inside Draw, so delays and slides only progress while Draw is being
			// called.
			if(appearStatus == 10) //slide on
			{
				elapsedTimeAppear += Time.deltaTime;
				if(elapsedTimeAppear >= elapsedTimeAppearMax)
				{
					elapsedTimeAppear = 0.0f;
					appearStatus = 100;
					
					//slide on
					origButtonX = buttonX; //original position
					// Starts half a width past the right edge so the whole button is off screen.
					buttonX = Screen.width + buttonW*0.5f; //position off screen
					
					//animation frames to return our original position
					slideSpeed = (buttonX - origButtonX) / 10;
				}	
			}
		
			
			else if(appearStatus == 11) //slide on
			{
				elapsedTimeAppear += Time.deltaTime;
				if(elapsedTimeAppear >= elapsedTimeAppearMax)
				{
					elapsedTimeAppear = 0.0f;
					appearStatus = 110;
					origButtonX = buttonX; //original position
					buttonX = 0 - (buttonW*0.5f); //position off screen
					slideSpeed = (origButtonX - buttonX) / 10;
				}
			}	
			
			
			
			else if(appearStatus == 100) //slide from right
			{
				buttonX -= slideSpeed;
				if(buttonX <= origButtonX)
				{
					// Snaps back because the last step may overshoot the original position.
					buttonX = origButtonX;
					
					appearStatus = 0;
				}
				
				// Scale growth is split evenly on both sides so the button stays centred.
				GUI.DrawTexture(new Rect(buttonX-((buttonW+btnScaleFactor)*0.5f),buttonY-((buttonH+btnScaleFactor)*0.5f),(buttonW+btnScaleFactor),(buttonH+btnScaleFactor)),btnImage);
			}
			
			else if(appearStatus == 110) //slide from left
			{
				buttonX += slideSpeed;
				if(buttonX >= origButtonX)
				{
					buttonX = origButtonX;
					
					appearStatus = 0;
				}
				
				GUI.DrawTexture(new Rect(buttonX-((buttonW+btnScaleFactor)*0.5f),buttonY-((buttonH+btnScaleFactor)*0.5f),(buttonW+btnScaleFactor),(buttonH+btnScaleFactor)),btnImage);
			}
			
			else if(appearStatus == 1) //delay
			{
				elapsedTimeAppear += Time.deltaTime;
				if(elapsedTimeAppear >= elapsedTimeAppearMax)
				{
					elapsedTimeAppear = 0.0f;
					appearStatus = 2;
					alphaValue = 0.0f;
					// The button draws nothing while waiting; the fade starts together with the
					// enlarge effect.
					hide = false;
					
					//effects
					nextClicked = 1;
					buttonPressed = 1; //when pressed, enlarge for a few frames then shrink
					btnElapsedTime = 0.0f;
					// Factor 4 slows the enlarge effect to match the fade-in duration computed
					// below.
					CalculatePerFrameScale(4);
				}
			}
			
			else if(appearStatus == 2) //fade in
			{
				Color origColor = GUI.color;
				Color fadeColor = origColor;
				fadeColor.a = alphaValue;

				if(alphaValue >= 1.0f){
					
					appearStatus = 0;
				}
				
				GUI.color = fadeColor;
				GUI.DrawTexture(new Rect(buttonX-((buttonW+btnScaleFactor)*0.5f),buttonY-((buttonH+btnScaleFactor)*0.5f),(buttonW+btnScaleFactor),(buttonH+btnScaleFactor)),btnImage);
				GUI.color = origColor;
				
				float fadeFrames = 30 * (btnScaleSpeed * factor);
				// Example: btnScaleSpeed 0.5 and factor 4 give 60 draws to reach full alpha.
				alphaValue += (1.0f/fadeFrames); //fade in speed
				
				//effects
				if(appearStatus == 0){
					// Restores the normal press speed once the fade has finished.
					CalculatePerFrameScale(1);
				}
			}
			
			else //DRAW NORMAL BUTTON IMAGE
			{
				
				//if button is selectable
				//has idle selected and active selected
				if(selectable == true){
					
					if(isSelected == true)
					{
						GUI.DrawTexture(new Rect(buttonX-((buttonW+btnScaleFactor)*0.5f),buttonY-((buttonH+btnScaleFactor)*0.5f),(buttonW+btnScaleFactor),(buttonH+btnScaleFactor)),btnSelectedImage);
					}
					else{
						
						GUI.DrawTexture(new Rect(buttonX-((buttonW+btnScaleFactor)*0.5f),buttonY-((buttonH+btnScaleFactor)*0.5f),(buttonW+btnScaleFactor),(buttonH+btnScaleFactor)),btnImage);
			
						if(isLocked == true)
						{
							// The lock icon sits right of the centre and above it, growing with
							// the press effect.
							GUI.DrawTexture(new Rect( buttonX + ((lockW+btnScaleFactor) * 0.5f),
													  buttonY - ((lockH+btnScaleFactor) * 1.0f),
													  (lockW+btnScaleFactor), (lockH+btnScaleFactor) ), lockImage);
						}						
					}
				}
				
				//if button is not selectable
				//only approperiate for rectangular width buttons
				else{
					
					GUI.DrawTexture(new Rect(buttonX-((buttonW+btnScaleFactor)*0.5f),buttonY-((buttonH+btnScaleFactor)*0.5f),(buttonW+btnScaleFactor),(buttonH+btnScaleFactor)),btnImage);
				
					if(isLocked == true)
					{
						GUI.DrawTexture(new Rect( buttonX + ((lockW+btnScaleFactor) * 0.5f),
												  buttonY - ((lockH+btnScaleFactor) * 1.0f),
												  (lockW+btnScaleFactor), (lockH+btnScaleFactor) ), lockImage);
					}		
				}
			}		
		}
	}
}
