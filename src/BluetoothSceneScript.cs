/*
 * Runs a start-up scene that asks whether to use a Bluetooth mat. An FSM built in SetUpStates
 * drives it and Update steps it each frame. The flow starts at FadeIn, and the state objects
 * receive this script, with the coach state also getting three messages. DisplayPopup fills in and
 * shows the choice popup. HasBluetooth and NoBluetooth store the choice in the "useMat"
 * preference, hide the popup and speech bubble, and switch the machine to FadeOut.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BluetoothSceneScript : MonoBehaviour
{
	//--------------------------------------------------------------------------------
	
	[SpaceAttribute(10f)][SerializeField] private String _currentState;
	
	//--------------------------------------------------------------------------------
	
	public String CurrentState
	{
		get
		{
			return _currentState;
		}
	}
	
	//--------------------------------------------------------------------------------
	public enum BluetoothSceneStateID
	{
		/// <summary>
		/// Keys under which SetUpStates registers each state object.
		/// </summary>
		NONE = 0,
		FadeIn,
		CoachSpeak,
		DisplayPopup,
		FadeOut,
	};

	public string sceneToLoad;
	public LoadingScript loadPrefab;
	public LanguageText language;

	[Header("Coach")]
	public GameObject coachGO;

	[Header ("Center Popup")]
	public Animator popupAnim;
	public Text bodyText;
	public Text dontUseBluetoothText;
	public Text useBluetoothText;

	[Header ("Speech Bubble")]
	public SpeechBubbleBehaviour speechBubble;

	private FSM _stateMachine;

	//--------------------------------------------------------------------------------
  
	// Use this for initialization
	void Start()
	{
		// Language must be set up before SetUpStates, because it reads the first three Bluetooth
		// messages from language.
		language.SetUpLanguage();
		loadPrefab.SetUpLoading();

		SetUpStates();

		// The music prefab is loaded from Resources only when no MenuMusic object is found in the
		// scene.
		if(FindObjectOfType(typeof(MenuMusic)) == null)
		{
			GameObject musicPlayer = (GameObject)Instantiate (Resources.Load ("Prefabs/Audio Source MUSIC"));
		}

		print("=>BluetoothSceneScript::Start()");
	}
	
	//--------------------------------------------------------------------------------
	
	private void SetUpStates()
	{	
		// A new array is built at setup, so later replacing entries in the language array does not
		// reach the coach state.
		var speakStrings = new string[] {
			language.blueToothConnectivityMessages[0],
			language.blueToothConnectivityMessages[1],
			language.blueToothConnectivityMessages[2]
		};

		_stateMachine = new FSM(gameObject);
		NoneState  					stateDefault  					= new NoneState();
		Bluetooth_FadeInState 		stateFadeIn  	  				= new Bluetooth_FadeInState(this);
		Bluetooth_CoachSpeak 		stateCoachSpeak		 			= new Bluetooth_CoachSpeak(this, speakStrings);
		Bluetooth_DisplayPopup  	stateDisplayPopup	  			= new Bluetooth_DisplayPopup(this);
		Bluetooth_FadeOutState 		stateFadeOut  	  				= new Bluetooth_FadeOutState(this);

		_stateMachine.AddState(BluetoothSceneStateID.NONE, 				stateDefault);
		_stateMachine.AddState(BluetoothSceneStateID.FadeIn, 			stateFadeIn);
		_stateMachine.AddState(BluetoothSceneStateID.CoachSpeak, 		stateCoachSpeak);
		_stateMachine.AddState(BluetoothSceneStateID.DisplayPopup, 		stateDisplayPopup);
		_stateMachine.AddState(BluetoothSceneStateID.FadeOut, 			stateFadeOut);

		// FadeIn is chosen as the starting state before the machine is activated.
		_stateMachine.ChangeState(BluetoothSceneStateID.FadeIn);

		_stateMachine.Activate();
	}
	
	//--------------------------------------------------------------------------------
	
	// Update is called once per frame
	private void Update()
	{
		_stateMachine.UpdateFSM();
	}

	public void DisplayPopup()
	{
		// Reads index 3 of the connectivity messages and indices 35 and 33 of the button texts, so
		// those arrays must be at least that long.
		bodyText.text = language.blueToothConnectivityMessages[3];
		dontUseBluetoothText.text = language.gameButtonMsgText[35];
		useBluetoothText.text = language.gameButtonMsgText[33];

		coachGO.GetComponent<CoachAnimation>().idleLoop = true;

		popupAnim.SetTrigger("Show");
	}

	public void HasBluetooth()
	{
		// GetInt returns 0 for a key never stored, so Init runs only until firstTime is saved as
		// 1. StartMonitoring runs on every call.
		if(PlayerPrefs.GetInt("firstTime") == 0)
		{
			BTButtonDetector.Init();
			PlayerPrefs.SetInt("firstTime", 1);
		}

		BTButtonDetector.StartMonitoring();
		// Stored in PlayerPrefs, so the choice persists: 1 means use the mat and NoBluetooth
		// stores 0.
		PlayerPrefs.SetInt("useMat", 1);
		popupAnim.SetTrigger("Hide");
		speechBubble.gameObject.SetActive(false);

		_stateMachine.ChangeState(BluetoothSceneStateID.FadeOut);
	}

	public void NoBluetooth()
	{
		PlayerPrefs.SetInt("useMat", 0);
		popupAnim.SetTrigger("Hide");
		speechBubble.gameObject.SetActive(false);

		_stateMachine.ChangeState(BluetoothSceneStateID.FadeOut);
	}
}
