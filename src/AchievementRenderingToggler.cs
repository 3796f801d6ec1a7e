/*
 * Each frame, this shows the panel only while its world Y position lies strictly between -10 and
 * 10. It does so by setting the CanvasGroup alpha to 1 or 0.
 */
using UnityEngine;

public class AchievementRenderingToggler : MonoBehaviour 
{
	private RectTransform rectTransform;
	private CanvasGroup canvasGroup;
	private float rectYPos;
	private float prevYPos;
	
	void Awake ()
	{
		rectTransform = GetComponent<RectTransform>();
		canvasGroup = GetComponent<CanvasGroup>();
	}

	void Update () 
	{
		CheckAchievementVisibility();
	}

	void CheckAchievementVisibility ()
	{
		rectYPos = rectTransform.position.y;

		// Alpha is rewritten only on frames where Y changed since the previous frame.
		if(rectYPos != prevYPos)
		{
			if(rectYPos > -10f && rectYPos < 10f)
			{
				canvasGroup.alpha = 1f;
			}
			else
			{
				canvasGroup.alpha = 0f;
			}
		}

		prevYPos = rectYPos;
	}
}
