/*
 * Tweens the scene's global fog through RenderSettings in two independent modes.
 * ChangeFogColorOverDistance prepares a tween of fog color and fog end distance driven by the
 * ratio currentDistance/targetDistance. Update applies that tween while fogStateDistance is 1 or
 * 2, then snaps to the targets and sets state 3. ChangeFogSettingTo and RestoreOriginalFogSetting
 * start a separate frame-counted color tween run through fogChangeState. Start caches the fog
 * color present at load, and RestoreOriginalFogSetting returns to it.
 */
using UnityEngine;

public class FogTween : MonoBehaviour 
{
	private float scalingX;
	private float fps;
	
	private float fogChangeTime;
	private float fogR;
	private float fogG;
	private float fogB;
	private int fogChangeState;

	private float currentFogR;
	private float currentFogG;
	private float currentFogB;
	private float diffR;
	private float diffG;
	private float diffB;
	private float fractionR;
	private float fractionG;
	private float fractionB;
	private float elapsedTimeFog;

	//original color
	private float originalFogR;
	private float originalFogG;
	private float originalFogB;
	int count;
	
	// Set a start and end color
	public Color32 preChangeFogColor;
	public float targetDistance;
	/// <summary>
	/// Progress toward targetDistance. This class only resets it to 0, so the distance tween
	/// advances only as this public field is raised from outside.
	/// </summary>
	public float currentDistance;
	public float offsetDistance;
	/// <summary>
	/// 1 computes the deltas, 2 applies them each frame, 3 means finished. Any other value leaves
	/// the distance tween idle.
	/// </summary>
	public int fogStateDistance;
	public Color32 origFogCol;
	public Color32 targetFogCol;

	private float preFogR;
	private float preFogB;
	private float preFogG;
	private float targFogR;
	private float targFogB;
	private float targFogG;

	//fog distance variables start
	private float currentFogDistance;
	private float targetFogDistance;
	private float fractionFogDistance;
	private float diffFogDistance;
	
	// Use this for initialization
	void Start () 
	{
		scalingX = Screen.width / 1024.0f;
		fps = 30.0f;

		currentFogR = RenderSettings.fogColor.r;
		currentFogG = RenderSettings.fogColor.g;
		currentFogB = RenderSettings.fogColor.b;

		originalFogR = currentFogR;
		originalFogG = currentFogG;
		originalFogB = currentFogB;

		origFogCol = RenderSettings.fogColor;
		
	}

	// Lerps from the current color to the target color
	public void ChangeFogColorOverDistance(Color32 targetColor, float distance, float fogLength, int status) {

		// Only status 1 starts the tween in Update. Status 2 skips the setup step and reuses
		// whatever deltas are stored.
		print ("==>ChangeFogColorOverDistance:: ");

		currentFogDistance = RenderSettings.fogEndDistance;
		print ("currentFogDistance = " + currentFogDistance);

		targetFogDistance = fogLength;

		// Starting color
		preChangeFogColor = RenderSettings.fogColor;

		//cache
		preFogR = preChangeFogColor.r;
		// These cache Color32 channels as bytes from 0 to 255, unlike fogR, fogG and fogB, which
		// hold float channels from 0 to 1.
		preFogG = preChangeFogColor.g;
		preFogB = preChangeFogColor.b;

		//target color
		targFogR = targetColor.r;
		targFogB = targetColor.b;
		targFogG = targetColor.g;

		targetFogCol = targetColor;

		// Distance travelled so far
		currentDistance = 0.0f;

		// Total distance to travel before change is complete
		targetDistance = distance;

		// Features a start and ending sequence
		fogStateDistance = status;
		
	}
		
	void Update () 
	{
		//*************
		if ( fogStateDistance == 1 ) 
		{
			if ( targetFogDistance > currentFogDistance ) 
			{
				diffFogDistance = targetFogDistance - currentFogDistance;

			}
			else if ( targetFogDistance < currentFogDistance ) 
			{
				diffFogDistance = currentFogDistance - targetFogDistance;
			}

			// The end distance moves from its starting value by this share of the gap. For
			// example, going from 100 to 300 with currentDistance 25 of targetDistance 50 gives
			// 100 + 200 × 0.5 = 200. If start and target are equal, neither branch runs, and state
			// 2 writes no end distance until the final snap.
			fractionFogDistance = diffFogDistance * (currentDistance/targetDistance);


			diffR = targFogR - preFogR;
			diffG = targFogG - preFogG;
			diffB = targFogB - preFogB;
			
			fractionR = diffR * (currentDistance/targetDistance);
			fractionG = diffG * (currentDistance/targetDistance);
			fractionB = diffB * (currentDistance/targetDistance);

			fogStateDistance = 2;
		}

		else if ( fogStateDistance == 2 ) 
		{
			//*****ON
			fractionFogDistance = diffFogDistance * (currentDistance/targetDistance);

			if ( targetFogDistance > currentFogDistance ) 
			{
				RenderSettings.fogEndDistance = currentFogDistance + fractionFogDistance;

			}
			else if ( targetFogDistance < currentFogDistance ) 
			{
				RenderSettings.fogEndDistance = currentFogDistance - fractionFogDistance;
			}

			fractionR = diffR * (currentDistance/targetDistance);
			fractionG = diffG * (currentDistance/targetDistance);
			fractionB = diffB * (currentDistance/targetDistance);

			float lerpR = preFogR + fractionR;
			float lerpG = preFogG + fractionG;
			float lerpB = preFogB + fractionB;

			// Channels are interpolated in byte space and truncated by the casts. For example,
			// going from 100 to 200 at ratio 0.25 gives 125. Alpha is forced to 255.
			Color32 lerpColor = new Color32((byte)lerpR, (byte)lerpG, (byte)lerpB, (byte)255); 
			RenderSettings.fogColor = lerpColor;

			// Once progress reaches the target, the exact target color and end distance are
			// written.
			if ( currentDistance >= targetDistance ) 
			{
				RenderSettings.fogEndDistance = targetFogDistance;
				RenderSettings.fogColor = targetFogCol;

				fogStateDistance = 3;
			}
		}

		//*****ON/OFF
		if ( fogChangeState == 1 ) 
		{
			elapsedTimeFog = 0;

			//*********************
			diffR = fogR - currentFogR;
			diffG = fogG - currentFogG;
			diffB = fogB - currentFogB;
			
			// This is a step per Update call, not per second. A tweenTime of 1 times fps 30 gives
			// 30 frames, each adding a thirtieth of the difference, so the duration in seconds
			// depends on the frame rate.
			fractionR = diffR / (fogChangeTime * fps); 
			fractionG = diffG / (fogChangeTime * fps); 
			fractionB = diffB / (fogChangeTime * fps); 

			fogChangeState = 2;
		}
		else if ( fogChangeState == 2 ) 
		{
			//*****ON
			
			count++;
			
			if ( count >= (fogChangeTime * fps) ) 
			{
				fogChangeState = 0;
				// On the last count the exact target color is set, instead of the accumulated sum.
				RenderSettings.fogColor = new Color(fogR, fogG, fogB);

			}
			else 
			{
				float cr = currentFogR + fractionR;
				currentFogR = cr;
				float cg = currentFogG + fractionG;
				currentFogG = cg;
				float cb = currentFogB + fractionB;
				currentFogB = cb;
				
				RenderSettings.fogColor = new Color(cr, cg, cb);
	
			}
		}
		
	}
	
	public void ChangeFogSettingTo(float r, float g, float b, float tweenTime)
	{
		fogR = r;
		fogG = g;
		fogB = b;
	
		fogChangeState = 1;
		fogChangeTime = tweenTime;
		count = 0;
	}
	
	public void RestoreOriginalFogSetting()
	{
		// Uses the color cached in Start with a tweenTime of 1, which is 30 frames.
		ChangeFogSettingTo(originalFogR, originalFogG, originalFogB, 1);
	}
	
	public void ChangeFogLength(float end)
	{
		// Sets the end distance at once, with no tween.
		RenderSettings.fogEndDistance = end;
	}
}
