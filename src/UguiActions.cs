using UnityEngine;
using UnityEngine.UI;

public class UguiActions : MonoBehaviour
{
	public GameObject _uguiGO;
	
	private CanvasGroup _canvasGroup;
	private Image _image;

	public delegate void OnCompleteMethod();
	private OnCompleteMethod OnFinishedMethod;
	

	public float tweenTime = 0.1f;								// How long the animation will take.


	[Header("Pulsing")]
	public bool continuousPulse;                                // start the pulsing action immediately and indefinitely; transform is controlled by this script.
	public bool isFadePulse;									// Not scaling, rather, fading/pulsing transparency.

	public float minPulseScale = 1f;                            // If using this method, the scale of the object will vary between min/maxPulse scale values; 
																// this is useful for "beckoning" users to push a button.
	public float maxPulseScale = 1.1f;

	private float pulseScaleRange;
	private float halfRange;

	public float origScaleX;
	public float origScaleY;
	private Vector3 origLocalScale;

	public bool hasPulsed;


	[Header("Appearing")]
	public float fromAlpha = 1f;								// Starting transparency.
	public float toAlpha = 1f;									// Ending transparency value.

	public bool startAtFromPosition = true;

	private float elapsedTimeAppear; 
	private float elapsedTimeAppearMax;
	private float alphaValue;

	private float origButtonX; 
	private float slideSpeed;


	public Vector3 fromPosition;								// Position this action will start at.
	public Vector3 toPosition;									// Position this action will end at.


	[Header("Associated Sprites")]
	public Sprite[] sprites;                                    // the sprites depending upon the state of the button.


	[Header("For Buttons")]
	public Text[] textStrings;
	public bool isSelected;


	public void SetOnCompleteDelegate(OnCompleteMethod onFinishedDelegate)
	{
		OnFinishedMethod = onFinishedDelegate;
	}


	void Awake()
	{
		// Falls back to this component's own object.
		if(_uguiGO == null)
		{
			_uguiGO = gameObject;
		}

		_canvasGroup = GetComponent<CanvasGroup>();
		_image = GetComponent<Image>();
	}

	
	void Start() 
	{
		// Captured in Start; PulseDown returns the scale to these values.
		origScaleX = _uguiGO.transform.localScale.x;
		origScaleY = _uguiGO.transform.localScale.y;
		origLocalScale = _uguiGO.transform.localScale;

		// Worked out once in Start, so changing the min or max pulse scale later does not affect
		// the continuous pulse.
		pulseScaleRange = maxPulseScale - minPulseScale;
		halfRange = pulseScaleRange * 0.5f;

		if(startAtFromPosition)
		{
			_uguiGO.GetComponent<RectTransform>().localPosition = fromPosition; // local position
		}
	}


	public void Pulse(float delay = 0.0f)
	{
		print("=>PULSE BUTTON; Delay = " + delay + " seconds.");
		
		LeanTween.delayedCall(delay, PulseUp);
	}


	void PulseUp()
	{
		// This uses a fixed 1.1 factor that does not depend on maxPulseScale.
		LeanTween.scaleX(_uguiGO, origScaleX * 1.1f, tweenTime);
		LeanTween.scaleY(_uguiGO, origScaleY * 1.1f, tweenTime);

		LeanTween.delayedCall(tweenTime, PulseDown);
	}


	void PulseDown()
	{
		LeanTween.scaleX(_uguiGO, origScaleX, tweenTime);
		LeanTween.scaleY(_uguiGO, origScaleY, tweenTime);

		LeanTween.delayedCall(tweenTime, OnPulseFinished);
	}


	void OnPulseFinished()
	{
		hasPulsed = true;
		
		OnComplete();
	}


	void Update() 
	{
		if(continuousPulse)
		{
			if(isFadePulse && _canvasGroup != null)
			{
				// tweenTime acts as the angular speed here, so 0.1 gives a cycle of about 62.8
				// seconds.
				_canvasGroup.alpha = ( Mathf.Cos(Time.realtimeSinceStartup * tweenTime) * halfRange ) + minPulseScale + halfRange;
			}
			else
			{
				_uguiGO.transform.localScale = origLocalScale * (( Mathf.Cos(Time.realtimeSinceStartup * tweenTime) * halfRange ) + minPulseScale + halfRange);
			}
		}
	}


	public void Hide()
	{
		if(_canvasGroup != null)
		{
			// Cancels the tweens on this object before forcing the alpha to zero, so a running
			// fade cannot raise it again.
			LeanTween.cancel(gameObject);

			_canvasGroup.alpha = 0f;
			_canvasGroup.blocksRaycasts = false;
		}
	}
	

	public void Appear(float delay = 0.0f)
	{
		if(_canvasGroup != null)
		{
			// Set right away so the object shows fromAlpha during the delay.
			_canvasGroup.alpha = fromAlpha;
		
			LeanTween.delayedCall(gameObject, delay, BeginAppear);
		}
	}


	void BeginAppear()
	{
		LeanTween.alphaCanvas(_canvasGroup, toAlpha, tweenTime);


		LeanTween.delayedCall( gameObject, tweenTime, FinishAppear );
	}
	


	void FinishAppear()
	{
		// Raycasts are turned on only after the fade ends, so clicks are ignored while it fades
		// in.
		_canvasGroup.blocksRaycasts = true;
	}



	public void SlideOn(float delay = 0.0f)
	{
		if(_uguiGO != null)
		{
			LeanTween.delayedCall(delay, BeginSlideOn);
		}
	}
	


	void BeginSlideOn()
	{
		try
		{
			_uguiGO.GetComponent<RectTransform>().localPosition = fromPosition; // local position

			LeanTween.moveLocal(_uguiGO, toPosition, tweenTime);

			LeanTween.delayedCall( tweenTime, OnComplete );
		}
		catch(MissingReferenceException)
		{
			// the object may have been destroyed before the delayed call ran
		}
	}


	public void SelectButton(bool selected = false)
	{
		isSelected = selected;

		// The artwork changes only when there are exactly two sprites, index 0 for unselected and
		// 1 for selected. Otherwise only the flag changes.
		if(sprites.Length == 2)
		{
			_image.sprite = isSelected ? sprites[1] : sprites[0];
		}
	}


	public void ToggleButton()
	{
		isSelected = !isSelected;
		
		if(sprites.Length == 2)
		{
			_image.sprite = isSelected ? sprites[1] : sprites[0];
		}
	}


	/// <summary>
	/// The callback is optional. It runs after a pulse or a slide, but not after Appear.
	/// </summary>
	void OnComplete()
	{
		if(OnFinishedMethod != null)
		{
			OnFinishedMethod();
		}
	}


	void OnDestroy()
	{
		LeanTween.cancel(_uguiGO);
	}
}
