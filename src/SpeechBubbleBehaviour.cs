/*
 * Shows one message or a series of messages in a UI speech bubble. Each message gets the current
 * player's name in place of "{0}", can scale the bubble in over half a second, and stays
 * transparent until a 0.05 second LeanTween delay turns it visible. That step marks the text
 * finished, and Update then fires a one-time callback. For a series, a continue button steps
 * through the messages and is hidden on the last one.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeechBubbleBehaviour : MonoBehaviour
{
	[HeaderAttribute("Object References")]
	public Text speechBubbleText;

	public RectTransform textContainer;

	public ContentSizeFitter contentSizeFitter;

	public Button continueButton;

	private RectTransform rectTransform;

	/// <summary>
	/// Set when the text becomes visible; Update clears it and sets textFinished.
	/// </summary>
	private bool textInitialized = false;

	[HideInInspector]
	public bool textFinished = false;

	public bool allMessagesDisplayed = false;

	private string[] speechBubbleStrings;

	private int stringIndex = 0;

	public Color defaultColor;
	public Color transparentColor;

	public delegate void OnTextFinished();

	[HeaderAttribute("Initial Animation")]
	public Vector3 finalLocalScale;

	public bool shouldAnimateIn = false;

	private const float TIME_TO_APPEAR = 0.5f;

	/// <summary>
	/// Called once by Update after the text is finished, then cleared.
	/// </summary>
	private OnTextFinished _onTextFinished;

	private void Awake()
	{
		// Hidden at start; Initialize(string[]) shows it only for more than one message.
		continueButton.gameObject.SetActive(false);
		contentSizeFitter.enabled = true;
		rectTransform = GetComponent<RectTransform>();
	}

	// BEGIN PUBLIC METHODS

	/*
	 * Initializes a single speech bubble message.
	 */

	public void Initialize(string message)
	{
        // Every "{0}" in the message becomes the current player's name.
        message = message.Replace("{0}", PlayerProfiles.GetName(PlayerProfiles.GetCurrentPlayer()));
        textInitialized = false;
		textFinished = false;
		// The text stays invisible until InitializeTextContainer applies defaultColor.
		speechBubbleText.color = transparentColor;
		if (shouldAnimateIn)
		{
			rectTransform.localScale = Vector3.zero;
			LeanTween.scale(rectTransform, finalLocalScale, TIME_TO_APPEAR);

			// The text is set only once the scale tween has finished, so it appears on a full-size
			// bubble.
			LeanTween.delayedCall(TIME_TO_APPEAR, () =>
			{
				SetSpeechBubbleText(message);
			});
		}
		else
		{
			SetSpeechBubbleText(message);
		}
	}

	/*
	 * Initializes a speech bubble with multiple speech bubble messages.
	 */

	public void Initialize(string[] messages){
		speechBubbleStrings = messages;
		stringIndex = 0;
		allMessagesDisplayed = false;
		// A single message gets no button and counts as fully displayed right away.
		if(messages.Length > 1)
		{
			ToggleContinueButton(true);
			SetContinueButtonCallback(ProgressToNextString);
		}
		else
		{
			ToggleContinueButton(false);
			allMessagesDisplayed = true;
		}
		// An empty array throws here, because index 0 does not exist.
		Initialize(messages[stringIndex]);
	}

	private void Update()
	{
		if(textInitialized)
		{
			textInitialized = false;
			textFinished = true;
		}
		// Runs the callback once, then drops it; textFinished stays true.
		if(textFinished && _onTextFinished != null)
		{
			_onTextFinished();
			_onTextFinished = null;
		}
	}

	// BEGIN PRIVATE METHODS

	private void SetSpeechBubbleText(string argSpeechBubbleText, object[] argVariables)
	{
		// string.Format replaces the {0}, {1} and later placeholders with the matching entries of
		// argVariables.
		SetSpeechBubbleText(string.Format(argSpeechBubbleText, argVariables));
	}

	private void SetSpeechBubbleText(string argSpeechBubbleText)
	{
		speechBubbleText.text = argSpeechBubbleText;
		LeanTween.delayedCall(0.05f, InitializeTextContainer);
	}

	private void InitializeTextContainer()
	{
		speechBubbleText.color = defaultColor;
		textInitialized = true;
		textFinished = true;
	}

	// BEGIN PUBLIC INVOCATION METHODS

	public void SetOnTextFinishedCallback(OnTextFinished argTextFinishedAction)
	{
		// Clearing textFinished makes the callback wait for the next message to become visible,
		// not one already shown.
		textFinished = false;
		_onTextFinished = argTextFinishedAction;
	}

	// Button Methods

	public void ToggleContinueButton(bool argActiveState)
	{
		continueButton.gameObject.SetActive(argActiveState);
	}

	public void SetContinueButtonCallback(UnityEngine.Events.UnityAction argCallback)
	{
		// Removing the old listeners first keeps repeated calls from stacking several handlers on
		// one click.
		continueButton.onClick.RemoveAllListeners();
		continueButton.onClick.AddListener(argCallback);
	}

	// BEGIN PRIVATE INVOCATION METHODS

	private void ProgressToNextString()
	{
		stringIndex++;
		if(stringIndex < speechBubbleStrings.Length)
		{
			Initialize(speechBubbleStrings[stringIndex]);
			// With three messages: the first click shows index 1, and the second shows index 2,
			// the last, which hides the button and resets the series.
			if(stringIndex == speechBubbleStrings.Length - 1)
			{
				stringIndex = 0;
				speechBubbleStrings = null;
				ToggleContinueButton(false);

				allMessagesDisplayed = true;
			}
		}
	}
}
